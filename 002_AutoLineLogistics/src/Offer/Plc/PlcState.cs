/*
 * Turns PLC status traffic into per-row status dictionaries on ConfigVariable.Instance, tracks
 * whether each fixture's PLC link is up, and logs signal changes. UpdatePlcStatus sends each
 * incoming NetEvent to a decoder chosen by the configured PLC type. Two decoders parse raw reply
 * bytes: an ASCII point list, or a Mitsubishi MC 3E frame. The others read status objects already
 * held on the Device that the event names. Decoders fill dicDataGridIndex_dicPlcStatus_Heat (keyed
 * by mapping row) and dicCoolFixIndex_dicPlcStatus_Cool (keyed by cold-press index), renew each
 * fixture's LastPlcConnectionTime and call PrintLog, which logs only when a watched value changed.
 * CheckPLCCommunication clears the connection flags when the link drops or no data has arrived for
 * 30 seconds, and RequestPlcStatus sends the poll for the two raw-byte protocols.
 */
namespace AutoLineLogistics.Offer.Plc
{
    using AutoLineLogistics.Static;
    using Common;
    using Common.AutoLinePlusConfig;
    using Common.AutoLinePlusConfig.ConfigInterface;
    using Common.Log;
    using Common.Resource;
    using Network;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    public static class PlcState
    {
        /// <summary>
        /// Point count for one LYJG read: 0x20 (32) points per fixture times the fixture count, so
        /// 3 fixtures give 96. It is computed once, when the class's static fields are initialized,
        /// and reflects ListFixStatusPlus as it was then. Both the query sent by
        /// plcLyjg_RequestPlcStatus and the reply length check in plcLyjg_UpdatePlcStatus use this
        /// same number, so the two always agree.
        /// </summary>
        private static readonly int plcLyjg_TotalPoint = 0x20 * ConfigVariable.Instance.ListFixStatusPlus.Count;
        /// <summary>
        /// Points per fixture in an LYJG reply. Fixture N's points start at token (N - 1) * 32, so
        /// fixture 2 owns tokens 32 to 63 of the reply.
        /// </summary>
        private const int plcLyjg_FixTotalPoint = 0x20;

        /// <summary> 断线处理 </summary>
        public static void CheckPLCCommunication(bool IsCommunicationDisconnect)
        {
            // Marks PLC links as lost and never sets a flag back to true; only the decoders do
            // that when data arrives. With IsCommunicationDisconnect set, every device of every
            // hot fixture and every cold-press entry is marked down with the reason 通讯断开.
            // Otherwise an entry is marked down only when its LastPlcConnectionTime is more than
            // 30 seconds old.
            List<FixStatusPlus> lsFix = ConfigVariable.Instance.ListFixStatusPlus;
            List<CoolFixStatusPlus> lstCoolFix = ConfigVariable.Instance.ListCoolFixStatusPlus;

            foreach (FixStatusPlus fix in lsFix)
            {
                if (IsCommunicationDisconnect)
                {
                    // Hot fixtures keep one flag and one reason per device ID, so each ID in
                    // ListDevID is marked. The continue keeps the timeout check below from
                    // replacing the 通讯断开 reason with the timeout text.
                    foreach (int devid in fix.ListDevID)
                    {
                        fix.PlcState.bPlcConnection[devid] = false;
                        fix.PlcState.dicDisconnectionReason[devid] = "通讯断开";
                    }
                    continue;
                }

                //30S无数据
                if ((DateTime.Now - fix.PlcState.LastPlcConnectionTime).TotalSeconds > 30)
                {
                    // Example: a fixture last updated 31 seconds ago gives TotalSeconds 31 > 30
                    // and is marked down with 通讯长时间未交互; at exactly 30 seconds it is left as it is.
                    // The decoders renew LastPlcConnectionTime on accepted frames, so this fires
                    // when replies stop or are dropped before that renewal.
                    foreach (int devid in fix.ListDevID)
                    {
                        fix.PlcState.bPlcConnection[devid] = false;
                        fix.PlcState.dicDisconnectionReason[devid] = "通讯长时间未交互";
                    }
                }
            }


            foreach (CoolFixStatusPlus coolfix in lstCoolFix)
            {
                if (IsCommunicationDisconnect)
                {
                    // Cold-press entries here are keyed by FixtureID. PLCStatusChanged_Cool writes
                    // the same dictionaries with the same key.
                    coolfix.PlcState.bPlcConnection[coolfix.FixtureID] = false;
                    coolfix.PlcState.dicDisconnectionReason[coolfix.FixtureID] = "通讯断开";

                    continue;
                }
                // Same 30-second rule for cold-press entries, which keep a single flag and reason
                // keyed by FixtureID instead of one per device.
                if ((DateTime.Now - coolfix.PlcState.LastPlcConnectionTime).TotalSeconds > 30)
                {
                    coolfix.PlcState.bPlcConnection[coolfix.FixtureID] = false;
                    coolfix.PlcState.dicDisconnectionReason[coolfix.FixtureID] = "通讯长时间未交互";
                }

            }
        }

        /// <summary>
        /// Entry point for each received NetEvent. The configured devPlcType picks one decoder, and
        /// a PLC type with no case here is ignored. Any exception a decoder throws, such as a
        /// missing dictionary key or an index past a status list, is logged and swallowed. The
        /// state that was written before the throw stays as it is, and the exception does not reach
        /// the caller.
        /// </summary>
        public static void UpdatePlcStatus(NetEvent e)
        {
            try
            {
                // devPlcType is read on every event, so a change to it in ConfigPlus applies from
                // the next frame on.
                switch (ConfigVariable.Instance.ConfigPlus.devPlcType)
                {
                    case Device.PlcType.iPlcLYJG:
                        plcLyjg_UpdatePlcStatus(e); break;
                    case Device.PlcType.plcMiniCell:
                        plcMiniCell_UpdatePlcStatus(e); break;
                    case Device.PlcType.plcM2AU:
                        plcM2AU_UpdatePlcStatus(e); break;
                    case Device.PlcType.plc3PT:
                        plc3PT_UpdatePlcStatus(e); break;
                    case Device.PlcType.plcGZgyy:
                        plcGZgyy_UpdatePlcStatus(e); break;
                    case Device.PlcType.plc112:
                        plc112_UpdatePlcStatus(e); break;
                }
            }
            catch (Exception ex)
            {
                // ex.ToString includes the stack trace, so the error log shows where inside the
                // decoder the frame failed.
                LogFile.LogErr("UpdatePlcStatus:" + ex.ToString());
            }
        }

        /// <summary>
        /// Sends a status poll only for the two protocols whose replies arrive as raw bytes, LYJG
        /// and the MC protocol. For any other PLC type this does nothing. obj must be a TcpNega
        /// that is connected, or no request is sent.
        /// </summary>
        public static void RequestPlcStatus(object obj)
        {
            switch (ConfigVariable.Instance.ConfigPlus.devPlcType)
            {
                case Device.PlcType.iPlcLYJG:
                    plcLyjg_RequestPlcStatus(obj);
                    break;

                case Device.PlcType.plcGZgyy:
                    plcGZgyy_RequestPlcStatus(obj);
                    break;
            }
        }


        #region 公用方法

        /// <summary>
        /// Resolves the Device an event came from and says whether it can be decoded. It returns
        /// false when the event's DevType differs from the configured devType, when Client has no
        /// device with that type and ID, or when the device is not online. dev is assigned as soon
        /// as the lookup runs, so it can hold a device even on a false return; every caller returns
        /// on false without using it.
        /// </summary>
        private static bool devIsOnline(NetEvent e, ref Device dev)
        {
            if (e.DevType != (byte)ConfigVariable.Instance.devType)
            {
                return false;
            }
            dev = ConfigVariable.Instance.Client.LookForDev((DevType.type)e.DevType, e.DevID);
            if (dev == null)
            {
                return false;
            }
            if (!dev.IsOnline)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 冷压
        /// </summary>
        private static void PLCStatusChanged_Cool(CoolFixStatusPlus coolfix, Device dev, Device.PlcBase conStatus, Device.PlcBase conStatusBackup)
        {
            // Acts only when ConnectStatus differs between the current status and the backup, so
            // callers must run it before the backup is overwritten with the current status. On
            // Connect the flag goes true and the message is sent at Leaver.Log; any other status
            // sets it false at Leaver.Com. The status text is stored as the disconnection reason
            // in both cases, keyed by FixtureID like CheckPLCCommunication.
            if (conStatus.ConnectStatus != conStatusBackup.ConnectStatus)
            {
                Leaver leaver = Leaver.Com;
                if (conStatus.ConnectStatus == Device.PlcBase.ConnectType.Connect)
                {
                    coolfix.PlcState.bPlcConnection[coolfix.FixtureID] = true;
                    leaver = Leaver.Log;
                }
                else
                {
                    coolfix.PlcState.bPlcConnection[coolfix.FixtureID] = false;
                }
                // Cold-press messages are sent with fixture number 0; the entry's FixtureID
                // appears only inside the text.
                ConfigVariable.Instance.logInfo.SendDpl(0, leaver, string.Format("冷压:{0},{1}", coolfix.FixtureID, conStatus.ConnectStatusStr));
                coolfix.PlcState.dicDisconnectionReason[coolfix.FixtureID] = conStatus.ConnectStatusStr;
            }
        }


        /// <summary>
        /// 热压
        /// </summary>
        private static void PLCStatusChanged_Heat(FixStatusPlus fix, Device dev, Device.PlcBase conStatus, Device.PlcBase conStatusBackup)
        {
            // Same transition rule as PLCStatusChanged_Cool, but the flag and reason are keyed by
            // dev.DevID, so a fixture served by several devices tracks each one. The message is
            // sent under fix.FixtureID, formatted with Resource2.NetWorkMsg2Send2 from the device
            // ID and status text.
            if (conStatus.ConnectStatus != conStatusBackup.ConnectStatus)
            {
                Leaver leaver = Leaver.Com;
                if (conStatus.ConnectStatus == Device.PlcBase.ConnectType.Connect)
                {
                    fix.PlcState.bPlcConnection[dev.DevID] = true;
                    leaver = Leaver.Log;
                }
                else
                {
                    fix.PlcState.bPlcConnection[dev.DevID] = false;
                }
                ConfigVariable.Instance.logInfo.SendDpl(fix.FixtureID, leaver, string.Format(Resource2.NetWorkMsg2Send2, dev.DevID, conStatus.ConnectStatusStr));
                fix.PlcState.dicDisconnectionReason[dev.DevID] = conStatus.ConnectStatusStr;
            }
        }

        /// <summary>
        /// 热压
        /// </summary>
        private static void PLCStatusChanged_Heat1(FixStatusPlus fix, Device dev, Device.PlcStatus conStatus)
        {
            // Unlike PLCStatusChanged_Heat, this copies the PLC's IsOnline result into the flag on
            // every call. It does no change check, sends no message and stores no disconnection
            // reason. Only the PLC112 decoder uses it.
            if (conStatus.IsOnline())
            {
                fix.PlcState.bPlcConnection[dev.DevID] = true;
            }
            else
            {
                fix.PlcState.bPlcConnection[dev.DevID] = false;
            }
        }

        /// <summary> 打印PLC状态 </summary> 
        /// <param name="nIndex">datagrid 行索引</param>
        /// <param name="strlogTitle">log标题</param>
        /// <param name="nFixID">工装编号</param>
        /// <param name="bHeat">热压还是冷压</param>
        private static void PrintLog(int nIndex, string strlogTitle, int nFixID, bool bHeat = true)
        {
            // Builds two texts for one row. sMsg, for SendDpl, holds each watched value from
            // listPlcStatustype, with a changed one wrapped in 【】. sLog, for LogHit, starts with
            // ****_ followed by the title. Nothing is sent unless at least one watched value
            // changed since the backup. dic[nIndex] is read without a check, so the row must
            // already exist; every caller creates it before calling.
            string sMsg = strlogTitle;
            string sLog = string.Format("{0}_{1}", "****", strlogTitle);
            // 根据用户选择需要监控的PLC状态点   界面显示
            Dictionary<int, Dictionary<PlcStatus.type, int>> dic;
            Dictionary<int, Dictionary<PlcStatus.type, int>> dic_backUp;
            // bHeat picks the hot dictionaries, keyed by mapping row nIndex, or the cold ones,
            // keyed by cold-press index. The nIndex passed in must match the key space of the
            // chosen side.
            if (bHeat)
            {
                dic = ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat;
                dic_backUp = ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat_backups;
            }
            else
            {
                dic = ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool;
                dic_backUp = ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool_backups;
            }
            bool bHit = false;
            // Only types in listPlcStatustype decide whether anything is logged, and they are
            // walked in that list's order; a type with no value in this row is skipped. Example:
            // watched types A and B hold 1 and 0, and A was 0 before. sMsg then gets A's field
            // inside 【】 and B's field plain, and bHit is set.
            foreach (PlcStatus.type plcStas in ConfigVariable.Instance.ConfigPlus.listPlcStatustype)
            {
                if (dic[nIndex].ContainsKey(plcStas))
                {
                    int Value = dic[nIndex][plcStas];
                    // StateChange also stores the new value, so a change is reported once. The
                    // next frame with the same value prints it without brackets and does not set
                    // bHit.
                    if (StateChange(ref dic_backUp, nIndex, plcStas, Value))
                    {
                        sMsg += string.Format(" 【{0}】", Other.Other.GetPlcSignalField(Value, plcStas));
                        bHit = true;
                    }
                    else
                    {
                        sMsg += string.Format(" {0}", Other.Other.GetPlcSignalField(Value, plcStas));
                    }
                    // log日志
                    sLog += string.Format(" {0}", Other.Other.GetPlcSignalField_log(Value, plcStas));
                }
            }
            // Once something changed, every value of the row that is not watched is added to sLog
            // too. LogHit then holds the full row, while SendDpl holds only the watched signals.
            if (bHit)
            {
                foreach (KeyValuePair<PlcStatus.type, int> kp in dic[nIndex])
                {
                    PlcStatus.type plcStas = kp.Key;
                    if (!ConfigVariable.Instance.ConfigPlus.listPlcStatustype.Contains(plcStas))
                    {
                        // log日志
                        sLog += string.Format(" {0}", Other.Other.GetPlcSignalField_log(kp.Value, plcStas));
                    }
                }

                ConfigVariable.Instance.logInfo.SendDpl(nFixID, Leaver.Log, sMsg);
                LogFile.LogHit(sLog);
            }
        }

        /// <summary>
        /// Returns true only when a previous value exists for this row and type and it differs; it
        /// then stores the new value. In every other case it stores the value and returns false, so
        /// the first value seen for a type never counts as a change. Example: backup 0 and Value 1
        /// give true and store 1; Value 1 again gives false.
        /// </summary>
        private static bool StateChange(ref Dictionary<int, Dictionary<PlcStatus.type, int>> dic_backUp,
            int nIndex, PlcStatus.type PlcStas, int Value)
        {
            if ((dic_backUp != null) && dic_backUp.ContainsKey(nIndex) && dic_backUp[nIndex].ContainsKey(PlcStas)
                && (dic_backUp[nIndex][PlcStas] != Value))
            {
                dic_backUp[nIndex][PlcStas] = Value;
                return true;
            }
            // 定义物理容器
            if (dic_backUp == null)
            {
                // A missing backup dictionary or row is created here, so the value can still be
                // stored for the next comparison.
                dic_backUp = new Dictionary<int, Dictionary<PlcStatus.type, int>>();
            }

            if (!dic_backUp.ContainsKey(nIndex))
            {
                dic_backUp[nIndex] = new Dictionary<PlcStatus.type, int>();
            }

            dic_backUp[nIndex][PlcStas] = Value;
            return false;
        }

        #endregion


        #region Lyjg PLC

        /// <summary>
        /// Decodes one LYJG reply. Msg1 must be a byte array, which is read as ASCII. A bare
        /// "OK\r\n" acknowledgement is ignored. A reply that does not split into exactly
        /// plcLyjg_TotalPoint tokens is dropped without touching connection state, so a run of such
        /// replies ends in the 30-second timeout of CheckPLCCommunication.
        /// </summary>
        private static void plcLyjg_UpdatePlcStatus(NetEvent e)
        {
            byte[] bytData = e.Msg1 as byte[];
            if (bytData == null)
            {
                return;
            }

            List<FixStatusPlus> lstFix = ConfigVariable.Instance.ListFixStatusPlus;

            string singleReceiveData = Encoding.ASCII.GetString(bytData);
            if (singleReceiveData == "OK\r\n")
            {
                return;
            }

            // The split is on single spaces, so double spaces add empty tokens; the count check
            // rejects such replies as well as short ones.
            var AllFixNewPoint = singleReceiveData.Split(' ');

            if (AllFixNewPoint.Length != plcLyjg_TotalPoint)
            {
                return;
            }

            foreach (var fix in lstFix)
            {
                // Each fixture takes its 32-token slice by FixtureID. The slice is decoded only
                // when no full slice has been stored in PlcStatePoint yet, or when it differs from
                // the stored one.
                var iPlcStatusPoint = AllFixNewPoint.Skip((fix.FixtureID - 1) * plcLyjg_FixTotalPoint).Take(plcLyjg_FixTotalPoint).ToArray();
                if (!(fix.PlcStatePoint.Length == plcLyjg_FixTotalPoint && ValueValidate.ArrayIsEquals(fix.PlcStatePoint, iPlcStatusPoint)))
                {
                    int nStartPlcPoint = (fix.FixtureID - 1) * plcLyjg_FixTotalPoint;
                    // Reads token i of this fixture's slice from the full token array: exactly "1"
                    // gives 1 and any other text gives 0. Example: for fixture 2 and i = 17 it
                    // reads token 32 + 17 = 49.
                    Func<int, int> igetPlcStateValue = (i) =>
                    {
                        if (AllFixNewPoint[nStartPlcPoint + i] == "1")
                        {
                            return 1;
                        }
                        return 0;
                    };

                    // The rows this fixture shows on are the listFixDeviceMapping entries with a
                    // matching FixID, and each such row gets the same seven values.
                    var lstFixDeviceMapping = ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping.Where(f => f.FixID == fix.FixtureID);
                    // A fixture with no mapping is skipped. The fixtures after it are still
                    // decoded in this frame.
                    if (lstFixDeviceMapping.Count() < 1)
                    {
                        // The continue also skips storing PlcStatePoint and refreshing the
                        // connection flag and LastPlcConnectionTime. Such a fixture is therefore
                        // decoded again on every frame and is marked down by CheckPLCCommunication
                        // after 30 seconds.
                        continue;
                    }

                    foreach (FixDeviceMapping FixDeviceMapping in lstFixDeviceMapping)
                    {
                        if (!ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat.ContainsKey(FixDeviceMapping.nIndex))
                        {
                            ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex] = new Dictionary<PlcStatus.type, int>();
                        }
                        // Only tokens 0 to 3 and 16 to 18 of the slice are written to the row. The
                        // other points only take part in the change check against PlcStatePoint.
                        ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.PlcState预热中使能] = igetPlcStateValue(0);
                        ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.PlcState中间热板到温] = igetPlcStateValue(1);
                        ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.PlcState搅拌] = igetPlcStateValue(2);
                        ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.PlcState阴极准备完毕] = igetPlcStateValue(3);
                        ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.AllReady烘烤中] = igetPlcStateValue(16);
                        ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.PlcState压力到设定值] = igetPlcStateValue(17);
                        ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.TempH至少一处超温] = igetPlcStateValue(18);
                    }
                    // Logging uses only the first mapped row, with an empty title. PlcStatePoint
                    // is stored after PrintLog so that the next identical slice is skipped.
                    PrintLog(lstFixDeviceMapping.ToList()[0].nIndex, "", fix.FixtureID);
                    fix.PlcStatePoint = iPlcStatusPoint;
                }

                // Any accepted frame, whether it changed or not, marks the fixture's first device
                // as connected and renews its timestamp. ListDevID must have at least one entry.
                fix.PlcState.bPlcConnection[fix.ListDevID[0]] = true;

                fix.PlcState.LastPlcConnectionTime = DateTime.Now;
            }
        }

        private static void plcLyjg_RequestPlcStatus(object obj)
        {
            // Sends the ASCII read command with the total point count, e.g. "RDS MR30100 96\r" for
            // 3 fixtures. The reply must carry exactly that many space-separated points, or
            // plcLyjg_UpdatePlcStatus drops it.
            TcpNega client = obj as TcpNega;
            if (client != null)
            {
                if (client.IsTcpConnect)
                {
                    string sQueryCommand = String.Format("RDS MR30100 {0}\r", plcLyjg_TotalPoint);
                    client.Send(Encoding.ASCII.GetBytes(sQueryCommand));
                }
            }
        }

        #endregion


        #region plcMiniCell

        /// <summary>
        /// Decodes a MiniCell device's status in a fixed order: the hot side, then the cold side,
        /// then the backup is overwritten with the current status. Both sides compare the current
        /// status with PlcMiniCellBackup to find changes and connection transitions. The Clone must
        /// stay last; run earlier, it would make every comparison in this frame see no change.
        /// </summary>
        private static void plcMiniCell_UpdatePlcStatus(NetEvent e)
        {
            Device dev = null;
            if (!devIsOnline(e, ref dev))
            {
                return;
            }

            // 更新PLC监视状态
            plcMiniCell_UpdatePlcStatus_Heat(dev);

            // 监控冷压侧，解析数据后，更新冷压PLC监视状态
            plcMiniCell_UpdatePlcStatus_Cool(dev);

            dev.PlcMiniCellBackup.Clone(dev.PlcMiniCellStatus);
        }

        /// <summary>
        /// Updates the rows mapped to this device. The fixture comes from the first mapping only.
        /// Its timestamp is renewed on every frame from an online device, even when the PLC behind
        /// it reports offline.
        /// </summary>
        private static void plcMiniCell_UpdatePlcStatus_Heat(Device dev)
        {
            var lstFixDeviceMapping = ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping.Where(f => f.DevID == dev.DevID);
            if (lstFixDeviceMapping.Count() < 1)
            {
                return;
            }
            int FixtureID = lstFixDeviceMapping.ToList()[0].FixID;

            int fixIndex = FixtureID - 1;

            // A FixID outside 1 to the fixture count stops the whole hot update for this device,
            // including the connection transition check at the end.
            if (fixIndex < 0 || fixIndex >= ConfigVariable.Instance.ListFixStatusPlus.Count)
            {
                return;
            }

            FixStatusPlus fs = ConfigVariable.Instance.ListFixStatusPlus[fixIndex];
            fs.PlcState.LastPlcConnectionTime = DateTime.Now;

            // Row values are written only while the PLC reports online. The connection transition
            // after the loop runs in either case.
            if (dev.PlcMiniCellStatus.IsOnline())
            {
                foreach (FixDeviceMapping FixDeviceMapping in lstFixDeviceMapping)
                {
                    // ExtensionName picks the channel. ExtensionName 1 to 3 give channels 0 to 2,
                    // which offset a base signal type; for example, channel 1 reads pnlAnyError +
                    // 1. ExtensionName 4 gives channel 3, which uses the separate PO signal types.
                    // Above that, the channel-specific keys are not written and keep any earlier
                    // value. Every read here uses status block 0, held in coolIndex.
                    int fixChannel = FixDeviceMapping.ExtensionName - 1;
                    int coolIndex = 0;

                    if (!ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat.ContainsKey(FixDeviceMapping.nIndex))
                    {
                        ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex] = new Dictionary<PlcStatus.type, int>();
                    }

                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.Pressure左右阴极压力检测状态] =
                        dev.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.pnlLeftAndRightPressureStatus, coolIndex) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.TempL至少一处没到温] =
                        dev.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.pnlTempTooHigh, coolIndex) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.TempH至少一处超温] =
                        dev.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.pnlTempTooLow, coolIndex) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.AllReady烘烤中] =
                        dev.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.pnlAllReady, coolIndex) ? 1 : 0;

                    if (fixChannel < 3)
                    {
                        ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.AnyError除PO表外] =
                            dev.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.pnlAnyError + fixChannel, coolIndex) ? 1 : 0;
                    }
                    else if (fixChannel == 3)
                    {
                        ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.AnyError除PO表外] =
                            dev.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.pnlAnyExceptPOError, coolIndex) ? 1 : 0;
                    }

                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.Vacuum工装上料真空检测] =
                        dev.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.pnlVacuumErr, coolIndex) ? 1 : 0;

                    if (fixChannel < 3)
                    {
                        ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.AleardyTrans工装已上料完成信号] =
                            dev.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.pnlIsAleardyTrans + fixChannel, coolIndex) ? 1 : 0;
                    }
                    else if (fixChannel == 3)
                    {
                        ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.AleardyTrans工装已上料完成信号] =
                            dev.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.pnlIsAleardyPOTrans, coolIndex) ? 1 : 0;
                    }

                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.UpTranOffset工装偏移提示信号] =
                        dev.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.pnlIsPosOffset, coolIndex) ? 1 : 0;

                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.LiangGe两个气缸未伸出信号] =
                        dev.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.pnlIsNotOut, coolIndex) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.NoGas冷压气缸没气信号] =
                        dev.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.pnlIsCollingHasNoCylinder, coolIndex) ? 1 : 0;

                    if (fixChannel < 3)
                    {
                        ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.CoolArrive冷压夹紧到位信号] =
                            dev.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.pnlIsCollingCoverToPos + fixChannel, coolIndex) ? 1 : 0;
                    }
                    else if (fixChannel == 3)
                    {
                        ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.CoolArrive冷压夹紧到位信号] =
                            dev.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.pnlIsCollingCoverToPOPos, coolIndex) ? 1 : 0;
                    }

                    if (fixChannel < 3)
                    {
                        ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.FixFinish工装完成料出炉盖上真空夹具等待信号] =
                            dev.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.pnlisPowerDataErr + fixChannel, coolIndex) ? 1 : 0;
                    }
                    else if (fixChannel == 3)
                    {
                        ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.FixFinish工装完成料出炉盖上真空夹具等待信号] =
                            dev.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.pnlisPowerDataErrPO, coolIndex) ? 1 : 0;
                    }

                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.ShutDownN2供氮气关闭信号] =
                        dev.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.pnlIsPoweroff, coolIndex) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.N2CoolReady供氮气冷却完成信号] =
                        dev.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.pnlIsDataTime_Error, coolIndex) ? 1 : 0;

                    // Left pressure comes from slot fixChannel + 1 and right pressure from slot 0,
                    // so channel 0 reads slots 1 and 0. Both are stored as the raw integers
                    // GetPressure returns.
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.Pressure热压左阴极压力] =
                        dev.PlcMiniCellStatus.GetPressure(fixChannel + 1, coolIndex);
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.Pressure热压右阴极压力] =
                        dev.PlcMiniCellStatus.GetPressure(0, coolIndex);

                    // 仅当PLC状态改变时，才打印log日志
                    if (!dev.PlcMiniCellBackup.Equal(dev.PlcMiniCellStatus, 0))
                    {
                        // Only block 0 of the status is compared with the backup, and that one
                        // result decides logging for every row of this device.
                        PrintLog(FixDeviceMapping.nIndex, string.Format("设备{0}", FixDeviceMapping.DevID), FixtureID);
                    }

                }
            }
            // Runs whether the PLC is online or not, keyed by dev.DevID on the first mapped
            // fixture. It sees a transition because the backup still holds the previous frame at
            // this point.
            PLCStatusChanged_Heat(fs, dev, dev.PlcMiniCellStatus, dev.PlcMiniCellBackup);
        }

        private static void plcMiniCell_UpdatePlcStatus_Cool(Device dev)
        {
            // Cold-press entries read status blocks counted down from 16: entry 0 uses block 16
            // and entry 2 uses block 14. The loop stops at the first entry whose index plus the
            // hot fixture count reaches 16. For example, with 10 hot fixtures only entries 0 to 5
            // are processed.
            for (int coolIndex = 0; coolIndex < ConfigVariable.Instance.ListCoolFixStatusPlus.Count; coolIndex++)
            {
                if (coolIndex + ConfigVariable.Instance.ListFixStatusPlus.Count >= 16)
                {
                    return;
                }
                int fixChannel = coolIndex > 16 ? 0 : 16 - coolIndex;

                int nCoolComeFrom = dev.PlcMiniCellBackup.GetCoolComeFrom(fixChannel);
                int nCoolComeFrom2 = dev.PlcMiniCellStatus.GetCoolComeFrom(fixChannel);

                ConfigVariable.Instance.ListCoolFixStatusPlus[coolIndex].PlcState.LastPlcConnectionTime = DateTime.Now;

                // A cold-press entry is refreshed only when its block or its source value changed.
                // Its timeout is renewed on every frame, above.
                if (!dev.PlcMiniCellBackup.Equal(dev.PlcMiniCellStatus, fixChannel) || (nCoolComeFrom != nCoolComeFrom2))
                {
                    // isFirstMC stays true only when no device of the configured type with a lower
                    // ID (1 to DevID - 1) is found online. With several MiniCell devices online,
                    // only the lowest-numbered one writes cold-press values. Device 3 with device
                    // 1 online skips the writes but still runs PLCStatusChanged_Cool.
                    bool isFirstMC = true;
                    for (int i = 1; i < dev.DevID; i++)
                    {
                        Device device = ConfigVariable.Instance.Client.LookForDev(ConfigVariable.Instance.devType, (byte)i);
                        if (device != null && device.IsOnline)
                        {
                            isFirstMC = false;
                            break;
                        }
                    }
                    CoolFixStatusPlus coolfix = ConfigVariable.Instance.ListCoolFixStatusPlus[coolIndex];
                    coolfix.PlcState.LastPlcConnectionTime = DateTime.Now;

                    // The transition is taken from the whole status and backup, not from this
                    // block, so every refreshed entry gets the same flag and reason.
                    PLCStatusChanged_Cool(coolfix, dev, dev.PlcMiniCellStatus, dev.PlcMiniCellBackup);

                    if (dev.PlcMiniCellStatus.IsOnline() & isFirstMC)
                    {
                        if (!ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool.ContainsKey(coolIndex))
                        {
                            // The cold row is keyed by coolIndex and the values are read from
                            // block fixChannel, so the two numbers differ; entry 1 reads block 15
                            // into row 1.
                            ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[coolIndex] = new Dictionary<PlcStatus.type, int>();
                        }

                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[coolIndex][PlcStatus.type.TempL至少一处没到温] =
                            dev.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.pnlTempTooHigh, fixChannel) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[coolIndex][PlcStatus.type.TempH至少一处超温] =
                            dev.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.pnlTempTooLow, fixChannel) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[coolIndex][PlcStatus.type.Vacuum工装上料真空检测] =
                            dev.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.pnlVacuumErr, fixChannel) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[coolIndex][PlcStatus.type.AleardyTrans工装已上料完成信号] =
                            dev.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.pnlIsAleardyTrans, fixChannel) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[coolIndex][PlcStatus.type.UpTranOffset工装偏移提示信号] =
                            dev.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.pnlIsPosOffset, fixChannel) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[coolIndex][PlcStatus.type.LiangGe两个气缸未伸出信号] =
                            dev.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.pnlIsNotOut, fixChannel) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[coolIndex][PlcStatus.type.NoGas冷压气缸没气信号] =
                            dev.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.pnlIsCollingHasNoCylinder, fixChannel) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[coolIndex][PlcStatus.type.CoolArrive冷压夹紧到位信号] =
                            dev.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.pnlIsCollingCoverToPos, fixChannel) ? 1 : 0;
                        // Alert放电确认超时警告 holds the raw CoolComeFrom value of the block, not a 0/1
                        // flag.
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[coolIndex][PlcStatus.type.Alert放电确认超时警告] =
                           dev.PlcMiniCellStatus.GetCoolComeFrom(fixChannel);
                        // Cold-press rows are logged with the ColdPress resource text plus the
                        // index as title, and with fixture number 0.
                        PrintLog(coolIndex, string.Format("{0}{1}", Common.Resource.Resource.ColdPress, coolIndex), 0, false);
                    }
                }
            }
        }
        #endregion


        #region M2AU

        /// <summary>
        /// Same order as the MiniCell decoder: hot side, then cold side, then the backup takes a
        /// copy of the current status. Both sides compared against that backup, so the copy must
        /// come last.
        /// </summary>
        private static void plcM2AU_UpdatePlcStatus(NetEvent e)
        {
            Device dev = null;
            if (!devIsOnline(e, ref dev))
            {
                return;
            }

            PlcM2AU_UpdatePlcStatus_Heat(dev);

            PlcM2AU_UpdatePlcStatus_Cool(dev);

            dev.PlcM2AUBackup_Plus.Clone(dev.PlcM2AUStatus_Plus);
        }

        private static void PlcM2AU_UpdatePlcStatus_Heat(Device dev)
        {
            // Unlike the MiniCell decoder, each mapping row is handled on its own. It resolves its
            // own fixture and skips FixIDs outside 1 to the fixture count. It then renews that
            // fixture's timestamp and runs the transition check before looking at any values.
            var lstFixDeviceMapping = ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping.Where(f => f.DevID == dev.DevID);
            foreach (FixDeviceMapping FixDeviceMapping in lstFixDeviceMapping)
            {
                int FixtureID = FixDeviceMapping.FixID;
                int fixIndex = FixtureID - 1;
                if (fixIndex < 0 || fixIndex >= ConfigVariable.Instance.ListFixStatusPlus.Count)
                {
                    continue;
                }
                FixStatusPlus fs = ConfigVariable.Instance.ListFixStatusPlus[fixIndex];
                fs.PlcState.LastPlcConnectionTime = DateTime.Now;

                // Called once per mapping row, so each mapped fixture gets its own flag for this
                // device. Two rows on the same fixture apply and log the same transition twice.
                PLCStatusChanged_Heat(fs, dev, dev.PlcM2AUStatus_Plus, dev.PlcM2AUBackup_Plus);

                if (dev.PlcM2AUStatus_Plus.IsOnline())
                {
                    int fixChannel = 0;
                    int coolIndex = 0;
                    // OneZwjSomeFix decides what ExtensionName selects. When set, it picks the
                    // entry in ListHotStatus and the channel stays 0. When clear, entry 0 is used
                    // and ExtensionName picks the channel. Example: ExtensionName 3 gives entry 2,
                    // channel 0 when set, and entry 0, channel 2 when clear.
                    if (ConfigVariable.Instance.ConfigPlus.OneZwjSomeFix)
                    {
                        coolIndex = FixDeviceMapping.ExtensionName - 1;
                    }
                    else
                    {
                        fixChannel = FixDeviceMapping.ExtensionName - 1;
                    }

                    // A row whose entry lies past the end of ListHotStatus gets no values in this
                    // frame.
                    if (coolIndex >= dev.PlcM2AUStatus_Plus.ListHotStatus.Count)
                    {
                        continue;
                    }

                    // 更新加热柜PLC监视状态
                    if (!ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat.ContainsKey(FixDeviceMapping.nIndex))
                    {
                        ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex] = new Dictionary<PlcStatus.type, int>();
                    }
                    // The key on the left is what the row shows, and the signal on the right is
                    // what is read; each gives 0 or 1. The pairs are set per key rather than by
                    // name, e.g. AllReady烘烤中 is filled from Stirring. The cold side below uses the
                    // same pairs.
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.Alert冷凝未完成报警信号] =
                        dev.PlcM2AUStatus_Plus.ListHotStatus[coolIndex].Enable(fixChannel, Device.PlcM2AU_Plus.type.CondenseNotFinish) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.AllReady烘烤中] =
                        dev.PlcM2AUStatus_Plus.ListHotStatus[coolIndex].Enable(fixChannel, Device.PlcM2AU_Plus.type.Stirring) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.FixFinish工装完成料出炉盖上真空夹具等待信号] =
                        dev.PlcM2AUStatus_Plus.ListHotStatus[coolIndex].Enable(fixChannel, Device.PlcM2AU_Plus.type.N2PressureLow) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.Press阴极气体压强] =
                        dev.PlcM2AUStatus_Plus.ListHotStatus[coolIndex].Enable(fixChannel, Device.PlcM2AU_Plus.type.CathodeGasPressure) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.PlcState阴极准备完毕] =
                        dev.PlcM2AUStatus_Plus.ListHotStatus[coolIndex].Enable(fixChannel, Device.PlcM2AU_Plus.type.CathodeReady) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.opennotDownFixPlcState已开盖未下盖到底] =
                        dev.PlcM2AUStatus_Plus.ListHotStatus[coolIndex].Enable(fixChannel, Device.PlcM2AU_Plus.type.CoverOpenNotDown) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.TempH至少一处超温] =
                        dev.PlcM2AUStatus_Plus.ListHotStatus[coolIndex].Enable(fixChannel, Device.PlcM2AU_Plus.type.MiddleHotPlateReady) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.PlcState烘烤中] =
                        dev.PlcM2AUStatus_Plus.ListHotStatus[coolIndex].Enable(fixChannel, Device.PlcM2AU_Plus.type.Baking) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.PlcState四周热板到温] =
                        dev.PlcM2AUStatus_Plus.ListHotStatus[coolIndex].Enable(fixChannel, Device.PlcM2AU_Plus.type.AroundHotPlateReady) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.PlcState搅拌] =
                        dev.PlcM2AUStatus_Plus.ListHotStatus[coolIndex].Enable(fixChannel, Device.PlcM2AU_Plus.type.PreheatEnable) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.CoolArrive冷压夹紧到位信号] =
                        dev.PlcM2AUStatus_Plus.ListHotStatus[coolIndex].Enable(fixChannel, Device.PlcM2AU_Plus.type.AnodeTempHigh) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.UpTranOffset工装偏移提示信号] =
                        dev.PlcM2AUStatus_Plus.ListHotStatus[coolIndex].Enable(fixChannel, Device.PlcM2AU_Plus.type.CathodeCompensation2) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.AcquileCoolBottom阴极一段补偿使能] =
                        dev.PlcM2AUStatus_Plus.ListHotStatus[coolIndex].Enable(fixChannel, Device.PlcM2AU_Plus.type.CathodeCompensation1) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.LeftCool阴极左温度低于设定值PLC] =
                        dev.PlcM2AUStatus_Plus.ListHotStatus[coolIndex].Enable(fixChannel, Device.PlcM2AU_Plus.type.CathodeLeftTempLow) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.RightCool阴极右温度低于设定值PLC] =
                        dev.PlcM2AUStatus_Plus.ListHotStatus[coolIndex].Enable(fixChannel, Device.PlcM2AU_Plus.type.CathodeRightTempLow) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.LiangGe两个气缸未伸出信号] =
                        dev.PlcM2AUStatus_Plus.ListHotStatus[coolIndex].Enable(fixChannel, Device.PlcM2AU_Plus.type.AirPressureReady) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.LessArgon水流量低于设置值信号] =
                        dev.PlcM2AUStatus_Plus.ListHotStatus[coolIndex].Enable(fixChannel, Device.PlcM2AU_Plus.type.WaterFlowLow) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.Pressure氩气压力小于设定下限信号] =
                        dev.PlcM2AUStatus_Plus.ListHotStatus[coolIndex].Enable(fixChannel, Device.PlcM2AU_Plus.type.ArgonPressureLow) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.NoGas冷压气缸没气信号] =
                        dev.PlcM2AUStatus_Plus.ListHotStatus[coolIndex].Enable(fixChannel, Device.PlcM2AU_Plus.type.AnodeRightTempLow) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.Temp模块A是否故障] =
                        dev.PlcM2AUStatus_Plus.ListHotStatus[coolIndex].Enable(fixChannel, Device.PlcM2AU_Plus.type.AnodeLeftTempLow) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.PressUpperLimit设定热压压力大于最大压力限制信号] =
                        dev.PlcM2AUStatus_Plus.ListHotStatus[coolIndex].Enable(fixChannel, Device.PlcM2AU_Plus.type.PressOverLimit) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.PlcState气压到设定值] =
                        dev.PlcM2AUStatus_Plus.ListHotStatus[coolIndex].Enable(fixChannel, Device.PlcM2AU_Plus.type.PressureReady) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.NoAir设备没有压缩空气信号] =
                        dev.PlcM2AUStatus_Plus.ListHotStatus[coolIndex].Enable(fixChannel, Device.PlcM2AU_Plus.type.NoCompressedAir) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.NoTankT1制冷未打开冷凝箱故障信号] =
                        dev.PlcM2AUStatus_Plus.ListHotStatus[coolIndex].Enable(fixChannel, Device.PlcM2AU_Plus.type.CondenserFault) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.Generator发电机故障信号] =
                        dev.PlcM2AUStatus_Plus.ListHotStatus[coolIndex].Enable(fixChannel, Device.PlcM2AU_Plus.type.GeneratorFault) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.PlcState压力补偿进行中] =
                        dev.PlcM2AUStatus_Plus.ListHotStatus[coolIndex].Enable(fixChannel, Device.PlcM2AU_Plus.type.PressureCompensating) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.PlcState丝杠未到指定位置信号] =
                        dev.PlcM2AUStatus_Plus.ListHotStatus[coolIndex].Enable(fixChannel, Device.PlcM2AU_Plus.type.ScrewNotInPosition) ? 1 : 0;

                    // A row is logged when the backup has no entry at this index yet or that entry
                    // differs. PrintLog then emits output only if a watched value changed.
                    if (dev.PlcM2AUBackup_Plus.ListHotStatus.Count <= coolIndex ||
                        !dev.PlcM2AUBackup_Plus.ListHotStatus[coolIndex].Equal(dev.PlcM2AUStatus_Plus.ListHotStatus[coolIndex]))
                    {
                        PrintLog(FixDeviceMapping.nIndex, string.Format("设备{0}", FixDeviceMapping.DevID), FixtureID);
                    }
                }
            }
        }
        private static void PlcM2AU_UpdatePlcStatus_Cool(Device dev)
        {
            // Cold-press entry i reads ListCoolStatus[i], and entries beyond that list are
            // skipped. Every device renews the timestamp and runs the transition check, but, as in
            // the MiniCell decoder, only the lowest-numbered online device writes the values.
            for (int coolIndex = 0; coolIndex < ConfigVariable.Instance.ListCoolFixStatusPlus.Count; coolIndex++)
            {
                if (coolIndex < dev.PlcM2AUStatus_Plus.ListCoolStatus.Count)
                {
                    bool isFirstMC = true;
                    for (int i = 1; i < dev.DevID; i++)
                    {
                        Device device = ConfigVariable.Instance.Client.LookForDev(ConfigVariable.Instance.devType, (byte)i);
                        if (device != null && device.IsOnline)
                        {
                            isFirstMC = false;
                            break;
                        }
                    }

                    CoolFixStatusPlus coolfix = ConfigVariable.Instance.ListCoolFixStatusPlus[coolIndex];
                    coolfix.PlcState.LastPlcConnectionTime = DateTime.Now;

                    PLCStatusChanged_Cool(coolfix, dev, dev.PlcM2AUStatus_Plus, dev.PlcM2AUBackup_Plus);

                    if (dev.PlcM2AUStatus_Plus.IsOnline() & isFirstMC)
                    {
                        if (!ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool.ContainsKey(coolIndex))
                        {
                            ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[coolIndex] = new Dictionary<PlcStatus.type, int>();
                        }

                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[coolIndex][PlcStatus.type.Alert冷凝未完成报警信号] =
                            dev.PlcM2AUStatus_Plus.ListCoolStatus[coolIndex].Enable(Device.PlcM2AU_Plus.type.CondenseNotFinish) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[coolIndex][PlcStatus.type.AllReady烘烤中] =
                            dev.PlcM2AUStatus_Plus.ListCoolStatus[coolIndex].Enable(Device.PlcM2AU_Plus.type.Stirring) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[coolIndex][PlcStatus.type.FixFinish工装完成料出炉盖上真空夹具等待信号] =
                            dev.PlcM2AUStatus_Plus.ListCoolStatus[coolIndex].Enable(Device.PlcM2AU_Plus.type.N2PressureLow) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[coolIndex][PlcStatus.type.Press阴极气体压强] =
                            dev.PlcM2AUStatus_Plus.ListCoolStatus[coolIndex].Enable(Device.PlcM2AU_Plus.type.CathodeGasPressure) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[coolIndex][PlcStatus.type.PlcState阴极准备完毕] =
                            dev.PlcM2AUStatus_Plus.ListCoolStatus[coolIndex].Enable(Device.PlcM2AU_Plus.type.CathodeReady) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[coolIndex][PlcStatus.type.opennotDownFixPlcState已开盖未下盖到底] =
                            dev.PlcM2AUStatus_Plus.ListCoolStatus[coolIndex].Enable(Device.PlcM2AU_Plus.type.CoverOpenNotDown) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[coolIndex][PlcStatus.type.TempH至少一处超温] =
                            dev.PlcM2AUStatus_Plus.ListCoolStatus[coolIndex].Enable(Device.PlcM2AU_Plus.type.MiddleHotPlateReady) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[coolIndex][PlcStatus.type.PlcState烘烤中] =
                            dev.PlcM2AUStatus_Plus.ListCoolStatus[coolIndex].Enable(Device.PlcM2AU_Plus.type.Baking) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[coolIndex][PlcStatus.type.PlcState四周热板到温] =
                            dev.PlcM2AUStatus_Plus.ListCoolStatus[coolIndex].Enable(Device.PlcM2AU_Plus.type.AroundHotPlateReady) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[coolIndex][PlcStatus.type.PlcState搅拌] =
                            dev.PlcM2AUStatus_Plus.ListCoolStatus[coolIndex].Enable(Device.PlcM2AU_Plus.type.PreheatEnable) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[coolIndex][PlcStatus.type.CoolArrive冷压夹紧到位信号] =
                            dev.PlcM2AUStatus_Plus.ListCoolStatus[coolIndex].Enable(Device.PlcM2AU_Plus.type.AnodeTempHigh) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[coolIndex][PlcStatus.type.UpTranOffset工装偏移提示信号] =
                            dev.PlcM2AUStatus_Plus.ListCoolStatus[coolIndex].Enable(Device.PlcM2AU_Plus.type.CathodeCompensation2) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[coolIndex][PlcStatus.type.AcquileCoolBottom阴极一段补偿使能] =
                            dev.PlcM2AUStatus_Plus.ListCoolStatus[coolIndex].Enable(Device.PlcM2AU_Plus.type.CathodeCompensation1) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[coolIndex][PlcStatus.type.LeftCool阴极左温度低于设定值PLC] =
                            dev.PlcM2AUStatus_Plus.ListCoolStatus[coolIndex].Enable(Device.PlcM2AU_Plus.type.CathodeLeftTempLow) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[coolIndex][PlcStatus.type.RightCool阴极右温度低于设定值PLC] =
                            dev.PlcM2AUStatus_Plus.ListCoolStatus[coolIndex].Enable(Device.PlcM2AU_Plus.type.CathodeRightTempLow) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[coolIndex][PlcStatus.type.LiangGe两个气缸未伸出信号] =
                            dev.PlcM2AUStatus_Plus.ListCoolStatus[coolIndex].Enable(Device.PlcM2AU_Plus.type.AirPressureReady) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[coolIndex][PlcStatus.type.LessArgon水流量低于设置值信号] =
                            dev.PlcM2AUStatus_Plus.ListCoolStatus[coolIndex].Enable(Device.PlcM2AU_Plus.type.WaterFlowLow) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[coolIndex][PlcStatus.type.Pressure氩气压力小于设定下限信号] =
                            dev.PlcM2AUStatus_Plus.ListCoolStatus[coolIndex].Enable(Device.PlcM2AU_Plus.type.ArgonPressureLow) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[coolIndex][PlcStatus.type.NoGas冷压气缸没气信号] =
                            dev.PlcM2AUStatus_Plus.ListCoolStatus[coolIndex].Enable(Device.PlcM2AU_Plus.type.AnodeRightTempLow) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[coolIndex][PlcStatus.type.Temp模块A是否故障] =
                            dev.PlcM2AUStatus_Plus.ListCoolStatus[coolIndex].Enable(Device.PlcM2AU_Plus.type.AnodeLeftTempLow) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[coolIndex][PlcStatus.type.PressUpperLimit设定热压压力大于最大压力限制信号] =
                            dev.PlcM2AUStatus_Plus.ListCoolStatus[coolIndex].Enable(Device.PlcM2AU_Plus.type.PressOverLimit) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[coolIndex][PlcStatus.type.PlcState气压到设定值] =
                            dev.PlcM2AUStatus_Plus.ListCoolStatus[coolIndex].Enable(Device.PlcM2AU_Plus.type.PressureReady) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[coolIndex][PlcStatus.type.NoAir设备没有压缩空气信号] =
                            dev.PlcM2AUStatus_Plus.ListCoolStatus[coolIndex].Enable(Device.PlcM2AU_Plus.type.NoCompressedAir) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[coolIndex][PlcStatus.type.NoTankT1制冷未打开冷凝箱故障信号] =
                            dev.PlcM2AUStatus_Plus.ListCoolStatus[coolIndex].Enable(Device.PlcM2AU_Plus.type.CondenserFault) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[coolIndex][PlcStatus.type.Generator发电机故障信号] =
                            dev.PlcM2AUStatus_Plus.ListCoolStatus[coolIndex].Enable(Device.PlcM2AU_Plus.type.GeneratorFault) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[coolIndex][PlcStatus.type.PlcState压力补偿进行中] =
                            dev.PlcM2AUStatus_Plus.ListCoolStatus[coolIndex].Enable(Device.PlcM2AU_Plus.type.PressureCompensating) ? 1 : 0;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[coolIndex][PlcStatus.type.PlcState丝杠未到指定位置信号] =
                            dev.PlcM2AUStatus_Plus.ListCoolStatus[coolIndex].Enable(Device.PlcM2AU_Plus.type.ScrewNotInPosition) ? 1 : 0;

                        // The two pressure keys take PressSet and Press cast to int, so any
                        // fractional part is dropped; 12.7 would be stored as 12.
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[coolIndex][PlcStatus.type.Pressure热压左阴极压力] =
                            (int)dev.PlcM2AUStatus_Plus.ListCoolStatus[coolIndex].PressSet;
                        ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool[coolIndex][PlcStatus.type.Pressure热压右阴极压力] =
                            (int)dev.PlcM2AUStatus_Plus.ListCoolStatus[coolIndex].Press;
                        // 仅当PLC状态改变时，才打印log日志
                        if (dev.PlcM2AUBackup_Plus.ListCoolStatus.Count <= coolIndex ||
                            !dev.PlcM2AUBackup_Plus.ListCoolStatus[coolIndex].Equal(dev.PlcM2AUStatus_Plus.ListCoolStatus[coolIndex]))
                        {
                            PrintLog(coolIndex, string.Format("{0}{1}", Common.Resource.Resource.ColdPress, coolIndex), 0, false);
                        }
                    }
                }
            }
        }
        #endregion


        #region 3PT
        /// <summary>
        /// Decodes a 3PT device's status for the hot side only; there is no cold-press side. The
        /// backup is cloned after the hot side, so its comparisons still see the previous frame.
        /// </summary>
        private static void plc3PT_UpdatePlcStatus(NetEvent e)
        {
            Device dev = null;
            if (!devIsOnline(e, ref dev))
            {
                return;
            }

            // 更新PLC监视状态
            Plc3PT_UpdatePlcStatus_Heat(dev);

            dev.Plc3PTBackup.Clone(dev.Plc3PT);
        }

        private static void Plc3PT_UpdatePlcStatus_Heat(Device dev)
        {
            var lstFixDeviceMapping = ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping.Where(f => f.DevID == dev.DevID);
            // Each mapping row resolves its own fixture, renews the timestamp and runs the
            // transition check, as in the M2AU hot decoder.
            foreach (FixDeviceMapping FixDeviceMapping in lstFixDeviceMapping)
            {
                int FixtureID = FixDeviceMapping.FixID;
                int fixIndex = FixtureID - 1;
                if (fixIndex < 0 || fixIndex >= ConfigVariable.Instance.ListFixStatusPlus.Count)
                {
                    continue;
                }
                FixStatusPlus fs = ConfigVariable.Instance.ListFixStatusPlus[fixIndex];
                fs.PlcState.LastPlcConnectionTime = DateTime.Now;

                PLCStatusChanged_Heat(fs, dev, dev.Plc3PT, dev.Plc3PTBackup);

                if (dev.Plc3PT.IsOnline())
                {
                    // The channel is ExtensionName - 1, and a row beyond ListStatus is skipped.
                    // General and whole-device statuses are the same for every row; the rest comes
                    // from this channel's entry.
                    int fixChannel = FixDeviceMapping.ExtensionName - 1;
                    if (fixChannel >= dev.Plc3PT.ListStatus.Count)
                    {
                        continue;
                    }
                    // 更新加热柜PLC监视状态
                    if (!ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat.ContainsKey(FixDeviceMapping.nIndex))
                    {
                        ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex] = new Dictionary<PlcStatus.type, int>();
                    }
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.Temp加热是否故障] =
                    dev.Plc3PT.GeneralStatusEnable(Device.PlcLY3PT.GeneralStatusType.ff_iSys_Heat) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.Temp制冷是否故障] =
                    dev.Plc3PT.GeneralStatusEnable(Device.PlcLY3PT.GeneralStatusType.ff_iSys_Cool) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.Temp循环是否故障] =
                        dev.Plc3PT.GeneralStatusEnable(Device.PlcLY3PT.GeneralStatusType.ff_iSys_Circulation) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.Temp模块A是否故障] =
                        dev.Plc3PT.GeneralStatusEnable(Device.PlcLY3PT.GeneralStatusType.ff_iSys_ModuleA) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.Temp模块B是否故障] =
                        dev.Plc3PT.GeneralStatusEnable(Device.PlcLY3PT.GeneralStatusType.ff_iSys_ModuleB) ? 1 : 0;

                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.Temp供应商上位机可用] =
                        dev.Plc3PT.WholeStatusEnable(Device.PlcLY3PT.WholeStatusType.pnlComputerEnable) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.Temp供应商上位机加热完成] =
                        dev.Plc3PT.WholeStatusEnable(Device.PlcLY3PT.WholeStatusType.pnlComputerHeatingAllReady) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.Temp供应商上位机加热开启] =
                        dev.Plc3PT.WholeStatusEnable(Device.PlcLY3PT.WholeStatusType.pnlComputerHeating) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.Temp供应商上位机冷却开启] =
                        dev.Plc3PT.WholeStatusEnable(Device.PlcLY3PT.WholeStatusType.pnlComputerColling) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.Temp供应商上位机冷却完成] =
                        dev.Plc3PT.WholeStatusEnable(Device.PlcLY3PT.WholeStatusType.pnlComputerCollingAllReady) ? 1 : 0;

                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.Temp左边系统是否停止] =
                        dev.Plc3PT.ListStatus[fixChannel].Enable(Device.PlcLY3PTItem.type.ff_iSystem_Stop_Left) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.Temp右边系统是否停止] =
                        dev.Plc3PT.ListStatus[fixChannel].Enable(Device.PlcLY3PTItem.type.ff_iSystem_Stop_Right) ? 1 : 0;
                    // L and R are the left and right alarm bits. TempH至少一处超温 is 1 only when both
                    // are set, while the two Alert keys show each side on its own.
                    bool L = (dev.Plc3PT.ListStatus[fixChannel].Enable(Device.PlcLY3PTItem.type.ff_iSystem_Alarm_Left));
                    bool R = (dev.Plc3PT.ListStatus[fixChannel].Enable(Device.PlcLY3PTItem.type.ff_iSystem_Alarm_Right));
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.TempH至少一处超温] = (L && R) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.Alert左边系统是否停止] = L ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.Alert右边系统是否停止] = R ? 1 : 0;

                    // Temp加热开关控制点 says which side may heat: 1 for left only, 2 for right only, and
                    // 0 when both or neither may. Example: left set and right clear give 1.
                    int temp = 0;
                    if (dev.Plc3PT.ListStatus[fixChannel].Enable(Device.PlcLY3PTItem.type.ff_iSystem_IsCanHeat_Left) &&
                        !dev.Plc3PT.ListStatus[fixChannel].Enable(Device.PlcLY3PTItem.type.ff_iSystem_IsCanHeat_Right))
                    {
                        temp = 1;
                    }
                    else if (!dev.Plc3PT.ListStatus[fixChannel].Enable(Device.PlcLY3PTItem.type.ff_iSystem_IsCanHeat_Left) &&
                        dev.Plc3PT.ListStatus[fixChannel].Enable(Device.PlcLY3PTItem.type.ff_iSystem_IsCanHeat_Right))
                    {
                        temp = 2;
                    }
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.Temp加热开关控制点] = temp;

                    bool L2 = (dev.Plc3PT.ListStatus[fixChannel].Enable(Device.PlcLY3PTItem.type.ff_iSystem_IsCanHeat_Left));
                    bool R2 = (dev.Plc3PT.ListStatus[fixChannel].Enable(Device.PlcLY3PTItem.type.ff_iSystem_IsCanHeat_Right));
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.Temp加热开关控制点_左] = L2 ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.Temp加热开关控制点_右] = R2 ? 1 : 0;
                    // TempL至少一处没到温 repeats the left-only case of the value above as 0 or 1.
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.TempL至少一处没到温] =
                        (L2 && !R2) ? 1 : 0;

                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.opennotDownFixPlcState已开盖未下盖到底] =
                        dev.Plc3PT.ListStatus[fixChannel].Enable(Device.PlcLY3PTItem.type.ff_iSystem_TempTooLow_Left) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.PlcState压力补偿进行中] =
                        dev.Plc3PT.ListStatus[fixChannel].Enable(Device.PlcLY3PTItem.type.ff_iSystem_TempTooLow_Right) ? 1 : 0;

                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.Temp左边加热温度是否达到设定值] =
                        dev.Plc3PT.ListStatus[fixChannel].Enable(Device.PlcLY3PTItem.type.ff_iSystem_TempReady_Left) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.Temp右边加热温度是否达到设定值] =
                        dev.Plc3PT.ListStatus[fixChannel].Enable(Device.PlcLY3PTItem.type.ff_iSystem_TempReady_Right) ? 1 : 0;

                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.AnyError左右分别加热完成信号_右] =
                        dev.Plc3PT.ListStatus[fixChannel].Enable(Device.PlcLY3PTItem.type.ff_iSystem_TempError_Left) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.AnyError左右分别加热完成信号_左] =
                        dev.Plc3PT.ListStatus[fixChannel].Enable(Device.PlcLY3PTItem.type.ff_iSystem_TempError_Right) ? 1 : 0;

                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.Temp设备空气压力是否符合要求] =
                        dev.Plc3PT.ListStatus[fixChannel].Enable(Device.PlcLY3PTItem.type.ff_iSystem_AirPressureNotOk) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.Temp加热是否开启中] =
                        dev.Plc3PT.ListStatus[fixChannel].Enable(Device.PlcLY3PTItem.type.ff_iSystem_IsHeating) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.UpTranOffset工装偏移提示信号] =
                        dev.Plc3PT.ListStatus[fixChannel].Enable(Device.PlcLY3PTItem.type.ff_iSystem_IsColling) ? 1 : 0;

                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.Temp供应商上位机左边超温报] =
                        dev.Plc3PT.ListStatus[fixChannel].Enable(Device.PlcLY3PTItem.type.ff_iSystem_Temp_WarnningMaxTemp_Left) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.Temp供应商上位机右边超温报] =
                        dev.Plc3PT.ListStatus[fixChannel].Enable(Device.PlcLY3PTItem.type.ff_iSystem_Temp_WarnningMaxTemp_Right) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.Temp左边温度是否比设定值低] =
                        dev.Plc3PT.ListStatus[fixChannel].Enable(Device.PlcLY3PTItem.type.ff_iSystem_Temp_WarnningMinTemp_Left) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.Temp右边温度是否比设定值低] =
                        dev.Plc3PT.ListStatus[fixChannel].Enable(Device.PlcLY3PTItem.type.ff_iSystem_Temp_WarnningMinTemp_Right) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.Temp设定阳极准备完毕] =
                        dev.Plc3PT.ListStatus[fixChannel].Enable(Device.PlcLY3PTItem.type.ff_iSystem_AllReady) ? 1 : 0;

                    // Raw values, not flags: the air pressure, both heating temperatures, and the
                    // control type and error code cast to int.
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.Pressure设备空气压力值低位为柜号] =
                        dev.Plc3PT.ListStatus[fixChannel].AirPressure;

                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.Temp左加热温度值] = dev.Plc3PT.ListStatus[fixChannel].EvnTempLeft;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.Temp右加热温度值] = dev.Plc3PT.ListStatus[fixChannel].EvnTempRight;

                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.Temp加热开关控制参数] = (int)dev.Plc3PT.ListStatus[fixChannel].CtrlType;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.Temp三盘温度机故障代码] = (int)dev.Plc3PT.ListStatus[fixChannel].ErrCode;

                    // AllReady烘烤中 is set to 1 for every online channel, whatever the PLC bits say.
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.AllReady烘烤中] = 1;

                    // 仅当PLC状态改变时，才打印log日志
                    if (dev.Plc3PTBackup.ListStatus.Count <= fixChannel ||
                        !dev.Plc3PTBackup.ListStatus[fixChannel].Equal(dev.Plc3PT.ListStatus[fixChannel]))
                    {
                        // Logged when the backup has no entry for this channel yet or that entry
                        // changed.
                        PrintLog(FixDeviceMapping.nIndex, string.Format("设备{0}", FixDeviceMapping.DevID), FixtureID);
                    }
                }
            }
        }
        #endregion 


        #region 三菱MC协议PLC

        /// <summary>
        /// Decodes one MC 3E reply for the first hot fixture only, always into row 0. The payload
        /// is read as 16-bit words from McCommand.Response. A reply with no payload or fewer than
        /// 54 words is dropped before the connection flag or timestamp is touched.
        /// </summary>
        private static void plcGZgyy_UpdatePlcStatus(NetEvent e)
        {
            byte[] bytData = e.Msg1 as byte[];
            if (bytData == null)
            {
                return;
            }

            List<FixStatusPlus> lstFix = ConfigVariable.Instance.ListFixStatusPlus;

            if (lstFix.Count < 1)
            {
                return;
            }
            FixStatusPlus fix = lstFix[0];

            var McCommand = new MitsubiShiPLC.McCommand(MitsubiShiPLC.McFrame.MC3E);
            // A nonzero result from SetResponse does not drop the frame. Every word is then read
            // as 0, and the fixture is still marked connected below.
            int iRet = McCommand.SetResponse(bytData);

            // 获得经过命令处理之后的响应数据
            byte[] response = McCommand.Response;
            if (response.Length < 1)
            {
                return;
            }

            // Words are read two bytes at a time with BitConverter, so byte order follows the
            // platform; on a little-endian host the bytes 0x01 0x00 give 1.
            int iRespCount = response.Length / 2;

            if (iRespCount < 54)
            {
                return;
            }


            Int16[] respValue = new Int16[iRespCount];
            for (int i = 0; i < iRespCount; i++)
            {
                respValue[i] = (iRet == 0) ? BitConverter.ToInt16(response, i * 2) : (Int16)0;
            }

            // Fingerprint of the reply: the words at these positions are joined with commas and
            // compared with PlcStateAllPoint. A change in any word outside this list does not
            // refresh the row.
            int[] devIndex = new int[] { 0, 2, 4, 6, 8, 10, 12, 14, 16, 34, 36, 37, 38, 39, 40, 41, 42, 43, 44, 45, 46, 47, 48, 49, 50, 51, 52, 53, 54 };
            int[] iPlcStateValue = new int[devIndex.Length];
            for (int i = 0; i < devIndex.Length; i++)
            {
                iPlcStateValue[i] = respValue[devIndex[i]];
            }

            string strNewState = string.Join(",", iPlcStateValue);

            // Row 0 is rewritten and logged only when the fingerprint changed. PlcStateAllPoint is
            // stored after PrintLog, so the same reply is not logged twice.
            if (strNewState != fix.PlcStateAllPoint)
            {
                if (!ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat.ContainsKey(0))
                {
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[0] = new Dictionary<PlcStatus.type, int>();
                }

                // Most keys take the raw word value rather than a 0/1 flag. Each barcode key joins
                // two consecutive words through GetBarcode.
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[0][PlcStatus.type.UpTranOffset工装偏移提示信号] = respValue[0];
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[0][PlcStatus.type.AllReady烘烤中] = respValue[2];
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[0][PlcStatus.type.设置阳极上加热温度到达设定值] = respValue[4];
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[0][PlcStatus.type.设置阳极下加热温度到达设定值] = respValue[6];
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[0][PlcStatus.type.设定阴极左下加热到达设定值] = respValue[8];
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[0][PlcStatus.type.PlcState中间热板到温] = respValue[10];
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[0][PlcStatus.type.设置阴极右下加热到达设定值] = respValue[12];
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[0][PlcStatus.type.LessArgon水流量低于设置值信号] = respValue[14];
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[0][PlcStatus.type.NoGas冷压气缸没气信号] = respValue[16];
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[0][PlcStatus.type.NG未设定无氩气对应生产模式] = respValue[34];
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[0][PlcStatus.type.Barcode起始烘烤条码1] = GetBarcode(respValue[36], respValue[37]);
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[0][PlcStatus.type.Barcode起始烘烤条码2] = GetBarcode(respValue[38], respValue[39]);
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[0][PlcStatus.type.Barcode起始烘烤条码3] = GetBarcode(respValue[40], respValue[41]);
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[0][PlcStatus.type.Barcode起始烘烤条码4] = GetBarcode(respValue[42], respValue[43]);
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[0][PlcStatus.type.Barcode烘烤完成条码1] = GetBarcode(respValue[44], respValue[45]);
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[0][PlcStatus.type.Barcode烘烤完成条码2] = GetBarcode(respValue[46], respValue[47]);
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[0][PlcStatus.type.Barcode烘烤完成条码3] = GetBarcode(respValue[48], respValue[49]);
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[0][PlcStatus.type.Barcode烘烤完成条码4] = GetBarcode(respValue[50], respValue[51]);
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[0][PlcStatus.type.LeftArgon设定请求的左边氩气生产模式] = respValue[52];
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[0][PlcStatus.type.RightArgon设定请求的右边氩气生产模式] = respValue[53];
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[0][PlcStatus.type.TempH至少一处超温] = respValue[54];
                // The tray's request is D702 (the word the line answers by writing 0 to it); a tray
                // whose first start barcode is set has material.
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[0][PlcStatus.type.Req] = respValue[2];
                ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[0][PlcStatus.type.HaveMaterial] = GetBarcode(respValue[36], respValue[37]) != 0 ? 1 : 0;

                PrintLog(0, "", fix.FixtureID);
                fix.PlcStateAllPoint = strNewState;
            }

            // As in the LYJG decoder, every accepted reply marks the fixture's first device
            // connected and renews its timestamp, whether or not anything changed.
            fix.PlcState.bPlcConnection[fix.ListDevID[0]] = true;

            fix.PlcState.LastPlcConnectionTime = DateTime.Now;
        }


        /// <summary>
        /// Joins two 16-bit words into one 32-bit value using platform byte order. On a
        /// little-endian host s1 is the low half and s2 the high half, so s1 = 1 and s2 = 2 give 2
        /// * 65536 + 1 = 131073. A negative word adds its two's-complement bytes unchanged.
        /// </summary>
        private static int GetBarcode(Int16 s1, Int16 s2)
        {
            List<byte> lstByte = new List<byte>();
            lstByte.AddRange(BitConverter.GetBytes(s1));
            lstByte.AddRange(BitConverter.GetBytes(s2));
            return BitConverter.ToInt32(lstByte.ToArray(), 0);
        }

        private static void plcGZgyy_RequestPlcStatus(object obj)
        {

            // Sends a block read of D devices built by ReadDeviceBlock from 700 and 60, only on a
            // TcpNega that is connected. plcGZgyy_UpdatePlcStatus decodes the reply.
            TcpNega client = obj as TcpNega;
            if (client != null)
            {
                if (client.IsTcpConnect)
                {
                    var sBytes = MitsubiShiPLC.McProtocolBinary.ReadDeviceBlock(MitsubiShiPLC.PLCDeviceType.D, 700, 60);
                    client.Send(sBytes);
                }
            }
        }

        /// <summary>
        /// Writes the single value nState to D device iAddress through
        /// ConfigVariable.Instance.TcpClient, as a block write of length 1. Nothing is sent when
        /// the configured PLC type is not plcGZgyy or the client is missing or not connected. No
        /// result is reported either way.
        /// </summary>
        public static void plcGZgyy_WritePlcState(FixStatusPlus fix, int iAddress, int nState)
        {
            if (ConfigVariable.Instance.ConfigPlus.devPlcType == Device.PlcType.plcGZgyy)
            {
                var sBytes = MitsubiShiPLC.McProtocolBinary.WriteDeviceBlock(MitsubiShiPLC.PLCDeviceType.D, iAddress, 1, new int[] { nState });
                if ((ConfigVariable.Instance.TcpClient != null)
                    && ConfigVariable.Instance.TcpClient.IsTcpConnect)
                {
                    ConfigVariable.Instance.TcpClient.Send(sBytes);
                }
            }
        }

        #endregion


        #region PLC112
        /// <summary>
        /// Last logged PLC112 status per device ID, used only for change detection in
        /// Plc112_UpdatePlcStatus_Heat. It is static state that gains one entry for each new device
        /// ID, and each entry starts as new Device.PlcStatus(null).
        /// </summary>
        private static Dictionary<int, Device.PlcStatus> _dicPlcStatus112 = new Dictionary<int, Device.PlcStatus>();
        /// <summary>
        /// PLC112 has only a hot side. It keeps its own snapshot in _dicPlcStatus112 instead of a
        /// backup on the Device.
        /// </summary>
        private static void plc112_UpdatePlcStatus(NetEvent e)
        {
            Device dev = null;
            if (!devIsOnline(e, ref dev))
            {
                return;
            }
            Plc112_UpdatePlcStatus_Heat(dev);
        }

        private static void Plc112_UpdatePlcStatus_Heat(Device dev)
        {
            // As in the MiniCell hot decoder, the fixture comes from the first mapping, and its
            // timestamp is renewed on every frame from an online device. Values are written only
            // while the PLC reports online.
            var lstFixDeviceMapping = ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping.Where(f => f.DevID == dev.DevID);
            if (lstFixDeviceMapping.Count() < 1)
            {
                return;
            }
            int FixtureID = lstFixDeviceMapping.ToList()[0].FixID;

            int fixIndex = FixtureID - 1;

            if (fixIndex < 0 || fixIndex >= ConfigVariable.Instance.ListFixStatusPlus.Count)
            {
                return;
            }

            FixStatusPlus fs = ConfigVariable.Instance.ListFixStatusPlus[fixIndex];
            fs.PlcState.LastPlcConnectionTime = DateTime.Now;

            if (dev.PlcStatuss.IsOnline())
            {
                foreach (FixDeviceMapping FixDeviceMapping in lstFixDeviceMapping)
                {
                    // coolIndex is the fixture number minus one and is the same for every mapping
                    // row of this device, so all rows read the same status slot.
                    int coolIndex = fs.FixtureID - 1;

                    if (!ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat.ContainsKey(FixDeviceMapping.nIndex))
                    {
                        ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex] = new Dictionary<PlcStatus.type, int>();
                    }

                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.TempL至少一处没到温] = dev.PlcStatuss.GetPlcStatus(Device.PlcStatus.type.Collingplc, coolIndex) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.TempH至少一处超温] = dev.PlcStatuss.GetPlcStatus(Device.PlcStatus.type.Readyplc, coolIndex) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.YG阳极不存在] = dev.PlcStatuss.GetPlcStatus(Device.PlcStatus.type.Hasnoplc, coolIndex) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.Vacuum工装上料真空检测] = dev.PlcStatuss.GetPlcStatus(Device.PlcStatus.type.InPlace, coolIndex) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.AleardyTrans工装已上料完成信号] = dev.PlcStatuss.GetPlcStatus(Device.PlcStatus.type.Transplc, coolIndex) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.AnyError除PO表外] = dev.PlcStatuss.GetPlcStatus(Device.PlcStatus.type.Errplc, coolIndex) ? 1 : 0;
                    // Barcode条码索引 and Alert放电确认超时警告 hold raw values; the other keys here are 0 or
                    // 1.
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.Barcode条码索引] = (int)dev.PlcStatuss.GetBarcodeIndex(coolIndex);
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.Pressure左右阴极压力检测状态] = dev.PlcStatuss.GetIcOrAg(coolIndex) ? 1 : 0;
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[FixDeviceMapping.nIndex][PlcStatus.type.Alert放电确认超时警告] = (int)dev.PlcStatuss.GetCoolComeFrom();

                    if (!_dicPlcStatus112.ContainsKey(dev.DevID))
                    {
                        _dicPlcStatus112[dev.DevID] = new Device.PlcStatus(null);
                    }
                    bool blog = false;
                    // Compared with this device's snapshot, passing nIndex + 1 and the PLC112
                    // start mode to Equal. The snapshot is overwritten only when a change was
                    // found and logged. Later frames are therefore compared with the last logged
                    // state, not with the previous frame.
                    if (!dev.PlcStatuss.Equal(_dicPlcStatus112[dev.DevID], FixDeviceMapping.nIndex + 1, Common.SystemSet.StartMode.PLC112))
                    {
                        blog = true;
                        PrintLog(FixDeviceMapping.nIndex, string.Format("设备{0}", FixDeviceMapping.DevID), FixtureID);
                    }
                    if (blog)
                    {
                        _dicPlcStatus112[dev.DevID].Clone(dev.PlcStatuss);
                    }
                    // This call sits inside the online check, so here it can only set the flag to
                    // true. A drop is left to the timeout in CheckPLCCommunication.
                    PLCStatusChanged_Heat1(fs, dev, dev.PlcStatuss);
                }
            }
        }
        #endregion
    }
}
