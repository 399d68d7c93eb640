/*
 * Turns a channel's DBC setup, stored as protocol buffer bytes, into DBC packs, an SMBUS
 * description and custom variable groups. GetChlDBCdata fetches the bytes through
 * MySql.GetSqlDBCdata and hands them to Decode. Decode splits the items by DbcIndex into one DBC
 * per CAN or RS485 pack, and DecodeDbc splits each pack by signal type: type 0 builds messages and
 * signals, type 1 builds custom groups tied to those signals, and type 2 adds values to write.
 * SMBUS data and the top-level custom groups are decoded after all packs, because the group step
 * looks up signal names in the finished packs. DecodeBinData is a second entry for send data: it
 * builds canBin and rs485Bin packs whose messages carry raw frames, send counts and auto-increment
 * fields. The decoding methods catch their own exceptions, log them and report false instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Google.ProtocolBuffers;
using BTSCS;

namespace DBC.Net
{
    using Common;

    /// <summary>
    /// Holds no state of its own: the methods fill the lists, SMBUS and Grouping objects the caller
    /// passes in.
    /// </summary>
    public class DBCDecode
    {
        #region DBC数据获取
        /// <summary>
        /// 查询DBC数据库获取通道的DBC数据
        /// </summary>
        /// <param name="nTestID">任务轮次ID</param>
        /// <param name="nModifyIndex">修改版本(-1为全版本)</param>
        /// <returns></returns>
        public static bool GetChlDBCdata(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, List<DBC> listDbc, SMBUS Smbus, Grouping cusVarGroups, uint nTestID = 0, int nModifyIndex = -1)
        {
            try
            {
                // The query is keyed by server address, device type and id, unit and channel, plus
                // the test id and modify index.
                byte[] dbcChar = MySql.GetSqlDBCdata(strSvrIP, btDevType, sDevID, btUnitID, nChlID, nTestID, nModifyIndex);
                // A null or empty result means the channel has no DBC setup. True is then returned
                // and listDbc, Smbus and cusVarGroups stay as they came.
                if (dbcChar != null && dbcChar.Count() > 0)
                {
                    // Decode appends to the List object the caller passed in, so the caller sees
                    // the new packs even though the ref only rebinds this method's parameter.
                    return Decode(dbcChar, ref listDbc, Smbus, cusVarGroups);
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the query or the decode ends as false, with the full
                // exception text in the log.
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Parses a ProtocSetDBC message and appends one DBC per decoded pack to listDbc, after
        /// what the list already holds. It also fills Smbus and rebuilds cusVarGroups.ListCusGroup.
        /// It returns false only on an exception or when the fallback decode fails; a pack that
        /// fails to decode is left out and does not fail the call.
        /// </summary>
        public static bool Decode(byte[] dbcChar, ref List<DBC> listDbc, SMBUS Smbus, Grouping cusVarGroups)
        {
            try
            {
                ProtocSetDBC dbc = null;
                // ParseFrom throws on bytes that do not form a valid message, and the catch below
                // turns that into false.
                dbc = ProtocSetDBC.ParseFrom(dbcChar);

                #region CanDBC
                // The group list is replaced before the packs are read because DecodeSignalType1
                // adds to it for each pack. Any groups left from an earlier call are dropped here.
                cusVarGroups.ListCusGroup = new List<CustomVar>();
                int CanCount = 0;
                if (dbc.DBCDataList != null && dbc.DBCDataList.Count > 0)
                {
                    // Without CanDbcCount the count stays 0 and no CAN pack is built, even when
                    // items exist. The fallback at the end then decodes them.
                    if (dbc.HasCanDbcCount)
                    {
                        CanCount = (int)dbc.CanDbcCount;
                    }
                    for (int i = 0; i < CanCount; i++)
                    {
                        DBC dbcData = new DBC();
                        dbcData.sendType = DBC.Type.can;
                        // Items are picked by their 1-based DbcIndex. With CanDbcCount 2, the loop
                        // takes the items with DbcIndex 1, then those with 2, and ignores any
                        // other index. DecodeDbc returns false for an index with no items, and
                        // that pack is skipped.
                        if (DecodeDbc(dbc.DBCDataList.Where(p => (p.DbcIndex == i + 1)).ToList(), dbcData, cusVarGroups))
                        {
                            listDbc.Add(dbcData);
                        }
                    }
                }
                #endregion

                #region 485DBC
                if (dbc.DBC485DataList != null && dbc.DBC485DataList.Count > 0)
                {
                    if (dbc.HasRs485DbcCount)
                    {
                        CanCount = (int)dbc.Rs485DbcCount;
                    }
                    for (int i = 0; i < CanCount; i++)
                    {
                        DBC dbcData = new DBC();
                        // The rs485 send type makes DecodeDbc lower the interface ID and read the
                        // adjacent interval instead of the CAN FD flag.
                        dbcData.sendType = DBC.Type.rs485;
                        if (DecodeDbc(dbc.DBC485DataList.Where(p => (p.DbcIndex == i + 1)).ToList(), dbcData, cusVarGroups))
                        {
                            listDbc.Add(dbcData);
                        }
                    }
                }
                #endregion

                // 解包Smbus
                if (dbc.SmbusDataList != null && dbc.SmbusDataList.Count > 0)
                {
                    // Smbus.listChip is replaced only when SMBUS items are present. The path is
                    // copied only when the message carries one.
                    Smbus.listChip = new List<Chip>();
                    List<SmbusItem> itemSmbus = dbc.SmbusDataList.ToList();
                    if (dbc.HasSmbusPath)
                    {
                        Smbus.Path = dbc.SmbusPath;
                    }
                    SmbusDecode.DecodeSmbus(itemSmbus, Smbus);
                }

                // 解包自定义变量组计算
                if (dbc.CustomVarGroupList != null && dbc.CustomVarGroupList.Count > 0)
                {
                    // This runs after the CAN, RS485 and SMBUS decode because DecodeCustomVarGroup
                    // maps each group's signal numbers to names listed from listDbc and Smbus.
                    DecodeCustomVarGroup(dbc.CustomVarGroupList.ToList(), listDbc, Smbus, cusVarGroups);
                }

                // When no pack was built, because there were no counts or every index was empty,
                // all CAN items go through signal type 0 into one DBC with the default send type.
                // This ignores their DbcIndex and signal type. An empty DBCDataList still yields
                // one DBC with no messages.
                if (listDbc.Count == 0)
                {
                    DBC dbcData = new DBC();
                    if (!DecodeSignalType0(dbc.DBCDataList.ToList(), ref dbcData))
                    {
                        LogFile.LogErr(string.Format("解包信号类型{0}失败!", (int)DBC.SignalType.SignalType0));
                        return false;
                    }
                    listDbc.Add(dbcData);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Fills one pack from its items, taking the pack-level settings from the first item only.
        /// It returns false for an empty list or when any signal-type step fails, so Decode leaves
        /// the pack out.
        /// </summary>
        public static bool DecodeDbc(List<DBCItem> listDbcData, DBC dbc, Grouping cusVarGroups)
        {
            try
            {
                if (listDbcData.Count == 0)
                {
                    return false;
                }
                else
                {
                    if (listDbcData.First().HasPath)
                    {
                        dbc.DBCFilePath = listDbcData.First().Path;
                    }
                    if (listDbcData.First().HasInterfaceID)
                    {
                        dbc.CanID = listDbcData.First().InterfaceID;
                    }
                    if (dbc.sendType == DBC.Type.rs485)
                    {
                        // For RS485 the stored interface ID is lowered by 8 after it is read, so a
                        // stored 10 becomes 2.
                        dbc.CanID -= 8;
                        if (listDbcData.First().HasAdjacentInterval)
                        {
                            dbc.AdjacentInterval = listDbcData.First().AdjacentInterval;
                        }
                    }
                    else
                    {
                        if (listDbcData.First().HasIsCanFD)
                        {
                            // IsCanFD is true only for a stored 1; any other value gives false.
                            dbc.IsCanFD = listDbcData.First().IsCanFD == 1 ? true : false;
                        }
                    }
                    // Items are split by signal type, and items whose type is not 0, 1 or 2 are
                    // not read.
                    List<DBCItem> listSignalType0 = listDbcData.Where(p => p.SignalType == (uint)DBC.SignalType.SignalType0).ToList();
                    List<DBCItem> listSignalType1 = listDbcData.Where(p => p.SignalType == (uint)DBC.SignalType.SignalType1).ToList();
                    List<DBCItem> listSignalType2 = listDbcData.Where(p => p.SignalType == (uint)DBC.SignalType.SignalType2).ToList();
                    // Type 0 must run first. Type 1 ties groups to the signals already in
                    // dbc.messages, and type 2 merges into existing messages by ID.
                    if (listSignalType0 != null && listSignalType0.Count > 0)
                    {
                        if (!DecodeSignalType0(listSignalType0, ref dbc))
                        {
                            LogFile.LogErr(string.Format("解包信号类型{0}失败!", (int)DBC.SignalType.SignalType0));
                            return false;
                        }
                    }
                    if (listSignalType1 != null && listSignalType1.Count > 0)
                    {
                        if (!DecodeSignalType1(listSignalType1, ref dbc, cusVarGroups))
                        {
                            LogFile.LogErr(string.Format("解包信号类型{0}失败!", (int)DBC.SignalType.SignalType1));
                            return false;
                        }
                    }
                    if (listSignalType2 != null && listSignalType2.Count > 0)
                    {
                        if (!DecodeSignalType2(listSignalType2, ref dbc))
                        {
                            LogFile.LogErr(string.Format("解包信号类型{0}失败!", (int)DBC.SignalType.SignalType2));
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Groups the items into messages and appends them to dbcData.messages. RS485 items are
        /// grouped by message name and all others by message ID, so two RS485 entries with the same
        /// ID but different names stay separate. A message whose DecodeMessageSig fails is skipped
        /// without failing the whole call.
        /// </summary>
        public static bool DecodeSignalType0(List<DBCItem> listItem, ref DBC dbcData)
        {
            try
            {
                if (dbcData.sendType == DBC.Type.rs485)
                {
                    Dictionary<string, List<DBCItem>> MsgData = new Dictionary<string, List<DBCItem>>();
                    foreach (DBCItem signal in listItem)
                    {
                        if (!MsgData.ContainsKey((signal.MsgName)))
                        {
                            MsgData[signal.MsgName] = new List<DBCItem>();
                        }
                        MsgData[signal.MsgName].Add(signal);
                    }
                    foreach (KeyValuePair<string, List<DBCItem>> item in MsgData)
                    {
                        DBCMessage Msg = new DBCMessage();
                        if (!DecodeMessageSig(item.Value, Msg))
                        {
                            continue;
                        }
                        dbcData.messages.Add(Msg);
                    }
                }
                else
                {
                    Dictionary<uint, List<DBCItem>> MsgData = new Dictionary<uint, List<DBCItem>>();
                    foreach (DBCItem signal in listItem)
                    {
                        if (!MsgData.ContainsKey((signal.MessageID)))
                        {
                            MsgData[signal.MessageID] = new List<DBCItem>();
                        }
                        MsgData[signal.MessageID].Add(signal);
                    }
                    foreach (KeyValuePair<uint, List<DBCItem>> item in MsgData)
                    {
                        DBCMessage Msg = new DBCMessage();
                        if (!DecodeMessageSig(item.Value, Msg))
                        {
                            continue;
                        }
                        dbcData.messages.Add(Msg);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// The first item supplies the message header: id, name, comment, frame type, binary
        /// parameters, response head and tail, and response length. Every item, the first included,
        /// adds one signal in list order. The method returns false only on an exception, which can
        /// leave Msg partly filled.
        /// </summary>
        public static bool DecodeMessageSig(List<DBCItem> listData, DBCMessage Msg)
        {
            try
            {
                for (int si = 0; si < listData.Count; si++)
                {
                    DBCSignal Signal = new DBCSignal();
                    if (si == 0)
                    {
                        Msg.nMessage_Id = listData[si].MessageID;
                        Msg.Name = listData[si].MsgName;
                        Msg.MsgComment = listData[si].MsgComment;
                        Msg.nFrame = (byte)listData[si].MessageType;
                        if (listData[si].HasBinaryParam)
                        {
                            Msg.ListBinData = ByteString.Unsafe.GetBuffer(listData[si].BinaryParam).ToList();
                        }
                        if (listData[si].HasResHead)
                        {
                            Msg.ListResHead = ByteString.Unsafe.GetBuffer(listData[si].ResHead).ToList();
                        }
                        if (listData[si].HasResTail)
                        {
                            Msg.ListResTail = ByteString.Unsafe.GetBuffer(listData[si].ResTail).ToList();
                        }
                        //这里解协议发现一个问题：当报文无应答，Baud是没有值的传下来的
                        if (listData[si].HasBaud)
                        {
                            // Baud is stored as the response length. ResLen keeps its default when
                            // the item has no Baud.
                            Msg.ResLen = listData[si].Baud;
                        }
                    }

                    Signal.dFactor = listData[si].Scale;
                    Signal.dOffset = listData[si].Offset;
                    Signal.iStartBit = listData[si].StartPos;
                    Signal.iLength = listData[si].Length;
                    Signal.dMaxinum = listData[si].MaxValue;
                    Signal.dMininum = listData[si].MinValue;
                    Signal.IsSigned = listData[si].IsSigned;
                    Signal.Order = (byte)listData[si].ByteFormat;
                    Signal.GlobalVariable = listData[si].GlobalVariable;
                    Signal.DataPos = listData[si].DataPos;
                    Signal.AuxID = listData[si].AuxID;
                    Signal.strComment = listData[si].SignalComment;
                    Signal.Unit = listData[si].Unit;
                    Signal.strName = listData[si].SignalName;
                    // A signal that starts with no receivers gets DBC.DefVector as its only
                    // receiver.
                    if (Signal.Receiver == null || Signal.Receiver.Count == 0)
                    {
                        Signal.Receiver.Add(DBC.DefVector);
                    }
                    if (listData[si].HasSignalDataType)
                    {
                        // DataType keeps its default unless the item carries SignalDataType.
                        Signal.DataType = (byte)listData[si].SignalDataType;
                    }
                    Msg.vSignals.Add(Signal);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        // 信号类型1==复杂工况自定义变量组
        public static bool DecodeSignalType1(List<DBCItem> listItem, ref DBC dbcData, Grouping cusVarGroups)
        {
            try
            {
                // Each type 1 group name is prefixed with the pack's prefix and an underscore; a
                // prefix P and group name Sum give P_Sum.
                string strPrefix = dbcData.GetPrefix("");
                foreach (var item in listItem)
                {
                    byte[] param = ByteString.Unsafe.GetBuffer(item.ParamGroup);
                    CustomVar cusGroup = new CustomVar();
                    cusGroup.Name = strPrefix + "_" + item.GroupsName;
                    cusGroup.CusType = (byte)item.CalculateType;
                    cusGroup.Unit = item.Unit;
                    cusGroup.DataPos = (int)item.DataPos;
                    cusGroup.AuxID = item.AuxID;
                    cusGroup.GlobalVar = item.GlobalVariable;
                    // An item whose parameter bytes SetListSignalGlobal rejects is dropped. A
                    // group whose name and DataPos both match one already listed is not added
                    // again.
                    if (cusGroup.SetListSignalGlobal(param))
                    {
                        if (cusVarGroups.ListCusGroup.FindIndex(p => p.Name.Equals(cusGroup.Name) && p.DataPos == cusGroup.DataPos) == -1)
                        {
                            cusVarGroups.ListCusGroup.Add(cusGroup);
                        }
                    }
                }

                // Every group in the list, including groups from earlier packs, is then matched
                // against this pack's signals by global variable number. Each matching signal
                // records the group's name, and the group records the signal's interface string,
                // both without duplicates.
                foreach (var group in cusVarGroups.ListCusGroup)
                {
                    foreach (var message in dbcData.messages)
                    {
                        foreach (var signal in message.vSignals)
                        {
                            if (group.ListSignalGlobal.Contains(signal.GlobalVariable))
                            {
                                if (!signal.ListCustomVar.Contains(group.Name))
                                {
                                    signal.ListCustomVar.Add(group.Name);
                                }
                                string strSig = signal.GetIfStr(strPrefix);
                                if (!group.ListSignalStr.Contains(strSig))
                                {
                                    group.ListSignalStr.Add(strSig);
                                }
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }
        // 解包自定义变量组计算
        public static bool DecodeCustomVarGroup(List<DBCItem> listItem, List<DBC> listDbc, SMBUS Smbus, Grouping cusVarGroups)
        {
            try
            {
                // The name list is built from the finished packs and SMBUS with a fresh, empty
                // Grouping, so the groups being decoded here are not in it. A group's signal
                // number is an index into this list.
                List<string> allIfStr = Grouping.GetAllIfStr(listDbc, Smbus, new Grouping());
                foreach (var item in listItem)
                {
                    byte[] param = ByteString.Unsafe.GetBuffer(item.ParamGroup);
                    CustomVar cusGroup = new CustomVar();
                    // Unlike type 1 groups, these groups keep their plain name. One is skipped
                    // when any group of that name already exists, whatever its DataPos.
                    cusGroup.Name = item.GroupsName;
                    cusGroup.CusType = (byte)item.CalculateType;
                    cusGroup.Unit = item.Unit;
                    cusGroup.DataPos = (int)item.DataPos;
                    cusGroup.AuxID = item.AuxID;
                    cusGroup.GlobalVar = item.GlobalVariable;
                    if (cusGroup.SetListSignalGlobal(param))
                    {
                        if (cusVarGroups.ListCusGroup.FindIndex(p => p.Name.Equals(item.GroupsName)) == -1)
                        {
                            for (int ii = 0; ii < cusGroup.ListSignalGlobal.Count; ii++)
                            {
                                uint nGlobal = cusGroup.ListSignalGlobal[ii];
                                // Numbers past the end of the list are dropped. With three names
                                // and signal numbers {0, 5}, only the name at index 0 is added.
                                if (nGlobal < allIfStr.Count)
                                {
                                    cusGroup.ListSignalStr.Add(allIfStr[(int)nGlobal]);
                                }
                            }
                            cusVarGroups.ListCusGroup.Add(cusGroup);
                        }
                    }
                }
                // 设置自定义变量组信号绑定
                cusVarGroups.SetSignalListCustomVar(listDbc, Smbus, true);
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Groups the type 2 items by message ID, merges each group into the first message with
        /// that ID, or builds a new message when there is none. Each signal's start value comes
        /// from the item's MinValue and its maximum from MaxValue.
        /// </summary>
        public static bool DecodeSignalType2(List<DBCItem> listItem, ref DBC dbcData)
        {
            try
            {
                Dictionary<uint, List<DBCItem>> MsgData = new Dictionary<uint, List<DBCItem>>();
                foreach (DBCItem signalData in listItem)
                {
                    if (!MsgData.ContainsKey((signalData.MessageID)))
                    {
                        MsgData[signalData.MessageID] = new List<DBCItem>();
                    }
                    MsgData[signalData.MessageID].Add(signalData);
                }
                foreach (KeyValuePair<uint, List<DBCItem>> item in MsgData)
                {
                    int msgId = dbcData.messages.FindIndex(p => p.nMessage_Id == item.Key);
                    if (msgId != -1)
                    {
                        for (int i = 0; i < item.Value.Count; i++)
                        {
                            // Signals are matched by name within the message. A match keeps its
                            // layout from type 0 and is marked ReadAndWrite, with the start value,
                            // maximum, raw value, cycle and step taken from the item.
                            int sigId = dbcData.messages[msgId].vSignals.FindIndex(p => p.strName.Equals(item.Value[i].SignalName));
                            if (sigId != -1)
                            {
                                DBCSignal signal = dbcData.messages[msgId].vSignals[sigId];
                                signal.ReadWrite = DBC.ReadWrite.ReadAndWrite;
                                signal.dValue = item.Value[i].MinValue;
                                signal.dMaxinum = item.Value[i].MaxValue;
                                // The raw value is computed from the dValue set on the line above,
                                // using the signal's factor, offset and length, so dValue must be
                                // assigned first.
                                signal.nRawValue = DBC.GetRawValue(signal.dValue, signal.dFactor, signal.dOffset, (int)signal.iLength);
                                signal.CycleTime = item.Value[i].Cycle;
                                signal.StepLength = (int)item.Value[i].StepLength;
                            }
                            else
                            {
                                // A name not found in the message becomes a new WriteOnly signal
                                // appended to that message, with its whole layout taken from the
                                // item.
                                DBCSignal Signal = new DBCSignal();
                                Signal.dFactor = item.Value[i].Scale;
                                Signal.dOffset = item.Value[i].Offset;
                                Signal.iStartBit = item.Value[i].StartPos;
                                Signal.iLength = item.Value[i].Length;
                                Signal.IsSigned = item.Value[i].IsSigned;
                                Signal.Order = (byte)item.Value[i].ByteFormat;
                                Signal.GlobalVariable = item.Value[i].GlobalVariable;
                                Signal.DataPos = item.Value[i].DataPos;
                                Signal.AuxID = item.Value[i].AuxID;
                                Signal.strComment = item.Value[i].SignalComment;
                                Signal.Unit = item.Value[i].Unit;
                                Signal.strName = item.Value[i].SignalName;
                                Signal.ReadWrite = DBC.ReadWrite.WriteOnly;
                                Signal.dValue = item.Value[i].MinValue;
                                Signal.dMaxinum = item.Value[i].MaxValue;
                                Signal.nRawValue = DBC.GetRawValue(Signal.dValue, Signal.dFactor, Signal.dOffset, (int)Signal.iLength);
                                Signal.CycleTime = item.Value[i].Cycle;
                                Signal.StepLength = (int)item.Value[i].StepLength;
                                if (Signal.Receiver == null || Signal.Receiver.Count == 0)
                                {
                                    Signal.Receiver.Add(DBC.DefVector);
                                }
                                dbcData.messages[msgId].vSignals.Add(Signal);
                            }
                        }
                    }
                    else
                    {
                        // When no message has this ID, a new message takes its header from the
                        // first item and all its signals are WriteOnly. Unlike DecodeMessageSig,
                        // this path does not read binary parameters or response fields.
                        DBCMessage Msg = new DBCMessage();
                        for (int i = 0; i < item.Value.Count; i++)
                        {
                            DBCSignal Signal = new DBCSignal();
                            if (i == 0)
                            {
                                Msg.nMessage_Id = item.Value[i].MessageID;
                                Msg.Name = item.Value[i].MsgName;
                                Msg.MsgComment = item.Value[i].MsgComment;
                                Msg.nFrame = (byte)item.Value[i].MessageType;
                            }
                            Signal.dFactor = item.Value[i].Scale;
                            Signal.dOffset = item.Value[i].Offset;
                            Signal.iStartBit = item.Value[i].StartPos;
                            Signal.iLength = item.Value[i].Length;
                            Signal.IsSigned = item.Value[i].IsSigned;
                            Signal.Order = (byte)item.Value[i].ByteFormat;
                            Signal.GlobalVariable = item.Value[i].GlobalVariable;
                            Signal.DataPos = item.Value[i].DataPos;
                            Signal.AuxID = item.Value[i].AuxID;
                            Signal.strComment = item.Value[i].SignalComment;
                            Signal.Unit = item.Value[i].Unit;
                            Signal.strName = item.Value[i].SignalName;
                            Signal.ReadWrite = DBC.ReadWrite.WriteOnly;
                            Signal.dValue = item.Value[i].MinValue;
                            Signal.dMaxinum = item.Value[i].MaxValue;
                            Signal.nRawValue = DBC.GetRawValue(Signal.dValue, Signal.dFactor, Signal.dOffset, (int)Signal.iLength);
                            Signal.CycleTime = item.Value[i].Cycle;
                            Signal.StepLength = (int)item.Value[i].StepLength;
                            if (Signal.Receiver == null || Signal.Receiver.Count == 0)
                            {
                                Signal.Receiver.Add(DBC.DefVector);
                            }
                            Msg.vSignals.Add(Signal);
                        }
                        dbcData.messages.Add(Msg);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;

            }
        }
        #endregion

        #region DBC发送数据
        /// <summary>
        /// Parses a ProtocSendDBC message, appends the send packs to listDbc and fills smbus. It
        /// returns false only on an exception.
        /// </summary>
        public static bool DecodeBinData(byte[] dbcChar, List<DBC> listDbc, SMBUS smbus)
        {
            try
            {
                ProtocSendDBC dbc = null;
                dbc = ProtocSendDBC.ParseFrom(dbcChar);
                if (dbc.DBCDataList.Count > 0)
                {
                    List<DBCItem> listItem = dbc.DBCDataList.ToList();
                    // Whether the first item has a DbcIndex decides the layout. With an index, the
                    // items are split into CanDbcCount canBin packs. Without one, all items form a
                    // single pack whose type comes from SnedType.
                    if (listItem.First().HasDbcIndex)
                    {
                        int CanCount = 0;
                        if (dbc.HasCanDbcCount)
                        {
                            CanCount = (int)dbc.CanDbcCount;
                        }
                        for (int i = 0; i < CanCount; i++)
                        {
                            DBC dbcData = new DBC();
                            dbcData.sendType = DBC.Type.canBin;
                            // The pack is added even when DecodeCanBin returns false for an index
                            // with no items, so listDbc gains one entry per counted index, empty
                            // or not.
                            DecodeCanBin(dbc.DBCDataList.Where(p => (p.DbcIndex == i + 1)).ToList(), dbcData);
                            listDbc.Add(dbcData);
                        }
                    }
                    else
                    {
                        DBC dbcData = new DBC();
                        if ((uint)DBC.Type.rs485 == dbc.SnedType)
                        {
                            dbcData.sendType = DBC.Type.rs485Bin;
                            DecodeRs485Bin(listItem, dbcData);
                            // The message-level CanID minus 8 is set after DecodeRs485Bin,
                            // replacing the value that method took from the first item.
                            dbcData.CanID = dbc.CanID - 8;
                        }
                        else
                        {
                            // Any other SnedType value is cast straight to DBC.Type. The
                            // message-level CanID then replaces the one DecodeCanBin took from the
                            // first item.
                            dbcData.sendType = (DBC.Type)dbc.SnedType;
                            DecodeCanBin(listItem, dbcData);
                            dbcData.CanID = dbc.CanID;
                        }
                        listDbc.Add(dbcData);
                    }
                }
                if (dbc.Rs485BinDataList != null && dbc.Rs485BinDataList.Count > 0)
                {
                    int CanCount = 0;
                    if (dbc.HasRs485DbcCount)
                    {
                        CanCount = (int)dbc.Rs485DbcCount;
                    }
                    // RS485 bin packs come from their own list, split by 1-based DbcIndex like the
                    // CAN packs. Each counted index is added, empty or not.
                    for (int i = 0; i < CanCount; i++)
                    {
                        DBC dbcData = new DBC();
                        dbcData.sendType = DBC.Type.rs485Bin;
                        DecodeRs485Bin(dbc.Rs485BinDataList.Where(p => (p.DbcIndex == i + 1)).ToList(), dbcData);
                        listDbc.Add(dbcData);
                    }
                }

                if (dbc.SmbusBinList != null && dbc.SmbusBinList.Count > 0)
                {
                    // IsBinType is set before SmbusDecode runs.
                    smbus.IsBinType = true;
                    SmbusDecode.DecodeSmbus(dbc.SmbusBinList.ToList(), smbus);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// The first item carries the pack-level settings: interval, send count, interface ID,
        /// adjacent interval, CAN FD flag, cycle type and remark. Each item then becomes one
        /// message, in list order. The method returns false only for an empty list or an exception.
        /// </summary>
        public static bool DecodeCanBin(List<DBCItem> listItem, DBC dbcData)
        {
            try
            {
                if (listItem.Count == 0)
                {
                    return false;
                }
                DBCItem item = listItem.First();
                if (item.HasPackInterval)
                {
                    dbcData.Interval = item.PackInterval;
                }
                if (item.HasPackSend)
                {
                    dbcData.SendNum = item.PackSend;
                }
                if (item.HasInterfaceID)
                {
                    dbcData.CanID = item.InterfaceID;
                }
                if (item.HasAdjacentInterval)
                {
                    dbcData.AdjacentInterval = item.AdjacentInterval;
                }
                if (item.HasIsCanFD)
                {
                    dbcData.IsCanFD = item.IsCanFD == 1 ? true : false;
                }
                if (item.HasCycleType)
                {
                    // CycleType packs two flags: bit 0 is the cycle mode and bit 1 the send mode.
                    // A value of 3 yields 1 and 1. A value of 2 yields mode 0, and its bit 1 is
                    // read only if mode 0 is Cycle.
                    uint cycle = item.CycleType;
                    dbcData.CycleMode = (DBC.CycleType)(byte)(cycle & 1);
                    if (DBC.CycleType.Cycle == dbcData.CycleMode)
                    {
                        dbcData.PackSend = (DBC.SendMode)(byte)((cycle >> 1) & 1);
                    }
                }
                if (item.HasPackRemark)
                {
                    dbcData.Remark = item.PackRemark;
                }
                foreach (var item1 in listItem)
                {
                    DBCMessage Msg = new DBCMessage();
                    DecodeDBCItemToMsg(ref Msg, item1);
                    // These values replace what DecodeDBCItemToMsg set: SendNum here comes from
                    // FrameSend instead of Cycle.
                    Msg.Interval = item1.FrameInterval;
                    Msg.SendNum = item1.FrameSend;
                    // A message gets its own send mode, from bit 1 of its own CycleType, only when
                    // the pack does not cycle and the item has a cycle type. Otherwise it sends in
                    // order.
                    if (dbcData.CycleMode == DBC.CycleType.NoCycle && item1.HasCycleType)
                    {
                        Msg.SendType = (DBC.SendMode)(byte)((item1.CycleType >> 1) & 1);
                    }
                    else // 全局
                    {
                        Msg.SendType = DBC.SendMode.order;
                    }
                    // Each auto-add entry becomes an enabled DataAdd. The message is added once in
                    // either branch.
                    if (item1.ListAutoAddList.Count == 0)
                    {
                        dbcData.messages.Add(Msg);
                    }
                    else
                    {
                        foreach (var item2 in item1.ListAutoAddList)
                        {
                            DataAdd da = new DataAdd();
                            da.Enable = true;
                            // StartIndex is cut to its low byte, so 300 becomes 44.
                            da.StartByte = (uint)(byte)item2.StartIndex;
                            da.Len = (byte)item2.AddLengthType;
                            da.Order = (byte)item2.ByteFormat;
                            da.StepLen = item2.StepLength;
                            da.Max = item2.UpperLimit;
                            Msg.ListDataAdd.Add(da);
                        }
                        dbcData.messages.Add(Msg);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Works like DecodeCanBin for an RS485 pack, but reads no CAN FD flag and lowers the
        /// interface ID by 8.
        /// </summary>
        public static bool DecodeRs485Bin(List<DBCItem> listItem, DBC dbcData)
        {
            try
            {
                if (listItem.Count == 0)
                {
                    return false;
                }
                DBCItem item = listItem.First();
                if (item.HasPackInterval)
                {
                    dbcData.Interval = item.PackInterval;
                }
                if (item.HasPackSend)
                {
                    dbcData.SendNum = item.PackSend;
                }
                if (item.HasInterfaceID)
                {
                    // DecodeBinData's single-pack path overwrites this value afterwards with the
                    // message-level CanID minus 8.
                    dbcData.CanID = item.InterfaceID - 8;
                }
                if (item.HasCycleType)
                {
                    uint cycle = item.CycleType;
                    dbcData.CycleMode = (DBC.CycleType)(byte)(cycle & 1);
                    if (DBC.CycleType.Cycle == dbcData.CycleMode)
                    {
                        dbcData.PackSend = (DBC.SendMode)(byte)((cycle >> 1) & 1);
                    }
                }
                if (item.HasPackRemark)
                {
                    dbcData.Remark = item.PackRemark;
                }
                if (item.HasAdjacentInterval)
                {
                    dbcData.AdjacentInterval = item.AdjacentInterval;
                }

                foreach (var item1 in listItem)
                {
                    DBCMessage Msg = new DBCMessage();
                    DecodeDBCItemToMsg(ref Msg, item1);
                    Msg.Interval = item1.FrameInterval;
                    Msg.SendNum = item1.FrameSend;
                    if (dbcData.CycleMode == DBC.CycleType.NoCycle && item1.HasCycleType)
                    {
                        Msg.SendType = (DBC.SendMode)(byte)((item1.CycleType >> 1) & 1);
                    }
                    else // 全局
                    {
                        Msg.SendType = DBC.SendMode.order;
                    }
                    if (item1.ListAutoAddList.Count == 0)
                    {
                        dbcData.messages.Add(Msg);
                    }
                    else
                    {
                        foreach (var item2 in item1.ListAutoAddList)
                        {
                            DataAdd da = new DataAdd();
                            da.Enable = true;
                            da.StartByte = (uint)(byte)item2.StartIndex;
                            da.Len = (byte)item2.AddLengthType;
                            da.Order = (byte)item2.ByteFormat;
                            da.StepLen = item2.StepLength;
                            da.Max = item2.UpperLimit;
                            Msg.ListDataAdd.Add(da);
                        }
                        dbcData.messages.Add(Msg);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Copies one item's header and raw frame fields into Msg. The fields are read without Has
        /// checks, so absent ones arrive as protobuf defaults. An exception is only logged, and the
        /// caller goes on with a partly filled message.
        /// </summary>
        public static void DecodeDBCItemToMsg(ref DBCMessage Msg, DBCItem item)
        {
            try
            {
                Msg.nMessage_Id = item.MessageID;
                Msg.Name = item.MsgName;
                Msg.MsgComment = item.MsgComment;
                Msg.nFrame = (byte)item.MessageType;
                // Both callers overwrite this SendNum with FrameSend right after the call.
                Msg.SendNum = item.Cycle;
                Msg.ListBinData = ByteString.Unsafe.GetBuffer(item.BinaryParam).ToList();
                Msg.ListResHead = ByteString.Unsafe.GetBuffer(item.ResHead).ToList();
                Msg.ListResTail = ByteString.Unsafe.GetBuffer(item.ResTail).ToList();
                Msg.ResLen = item.Baud;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #region
        // 解包smbus数据
        public static bool DecodeSmbusBin(List<SmbusItem> listItem, SMBUS smbus)
        {
            try
            {
                if (listItem.Count == 0)
                {
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// GetChlDBCdata with the device type given as an int (as the right menu passes it).
        /// </summary>
        public static bool GetChlDBCdata(string strSvrIP, int nDevType, ushort sDevID, byte btUnitID, int nChlID, List<DBC> listDbc, SMBUS Smbus, Grouping cusVarGroups, uint nTestID = 0, int nModifyIndex = -1)
        {
            // The device type is cut to a byte, so 257 becomes 1.
            return GetChlDBCdata(strSvrIP, (byte)nDevType, sDevID, btUnitID, nChlID, listDbc, Smbus, cusVarGroups, nTestID, nModifyIndex);
        }
    }
}
