using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Google.ProtocolBuffers;
using BTSCS;

namespace GARRAVEX.Net
{
    using Common;

    /// <summary>
    /// This unpacks the protobuf blobs stored for a channel into GARRAVEX packages, SMBus chips and
    /// custom variable groups. Every public method logs exceptions and returns false instead of
    /// throwing.
    /// </summary>
    public class GARRAVEXDecode
    {
        #region DBC数据获取
        /// <summary>
        /// 查询DBC数据库获取通道的DBC数据
        /// </summary>
        /// <param name="nTestID">任务轮次ID</param>
        /// <param name="nModifyIndex">修改版本(-1为全版本)</param>
        /// <returns></returns>
        public static bool GetChlDBCdata(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, List<GARRAVEX> listGarravex, SMBUS Smbus, Grouping cusVarGroups, uint nTestID = 0, int nModifyIndex = -1)
        {
            try
            {
                byte[] garravexChar = MySql.GetSqlDBCdata(strSvrIP, btDevType, sDevID, btUnitID, nChlID, nTestID, nModifyIndex);
                // A null or empty blob means the channel has nothing stored. This counts as
                // success and leaves listGarravex, Smbus and cusVarGroups untouched.
                if (garravexChar != null && garravexChar.Count() > 0)
                {
                    return Decode(garravexChar, ref listGarravex, Smbus, cusVarGroups);
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }
        public static bool Decode(byte[] garravexChar, ref List<GARRAVEX> listGarravex, SMBUS Smbus, Grouping cusVarGroups)
        {
            try
            {
                ProtocSetGARRAVEX garravex = null;
                garravex = ProtocSetGARRAVEX.ParseFrom(garravexChar);

                #region CanGARRAVEX
                // The group list is replaced on every call. Groups added by type 1 decoding and by
                // DecodeCustomVarGroup therefore only come from this blob.
                cusVarGroups.ListCusGroup = new List<CustomVar>();
                int CanCount = 0;
                if (garravex.GARRAVEXDataList != null && garravex.GARRAVEXDataList.Count > 0)
                {
                    if (garravex.HasCanGarravexCount)
                    {
                        CanCount = (int)garravex.CanGarravexCount;
                    }
                    for (int i = 0; i < CanCount; i++)
                    {
                        GARRAVEX garravexData = new GARRAVEX();
                        garravexData.sendType = GARRAVEX.Type.can;
                        // GarravexIndex is 1-based, so package i takes the items tagged i + 1. If an
                        // index has no items, DecodeGarravex returns false and that package is left out
                        // of listGarravex.
                        if (DecodeGarravex(garravex.GARRAVEXDataList.Where(p => (p.GarravexIndex == i + 1)).ToList(), garravexData, cusVarGroups))
                        {
                            listGarravex.Add(garravexData);
                        }
                    }
                }
                #endregion

                #region 485GARRAVEX
                if (garravex.GARRAVEX485DataList != null && garravex.GARRAVEX485DataList.Count > 0)
                {
                    if (garravex.HasRs485GarravexCount)
                    {
                        CanCount = (int)garravex.Rs485GarravexCount;
                    }
                    for (int i = 0; i < CanCount; i++)
                    {
                        GARRAVEX garravexData = new GARRAVEX();
                        garravexData.sendType = GARRAVEX.Type.rs485;
                        if (DecodeGarravex(garravex.GARRAVEX485DataList.Where(p => (p.GarravexIndex == i + 1)).ToList(), garravexData, cusVarGroups))
                        {
                            listGarravex.Add(garravexData);
                        }
                    }
                }
                #endregion

                // 解包Smbus
                if (garravex.SmbusDataList != null && garravex.SmbusDataList.Count > 0)
                {
                    // The chip list is reset before decoding so chips do not pile up across calls.
                    // The path is kept only when it is present.
                    Smbus.listChip = new List<Chip>();
                    List<SmbusItem> itemSmbus = garravex.SmbusDataList.ToList();
                    if (garravex.HasSmbusPath)
                    {
                        Smbus.Path = garravex.SmbusPath;
                    }
                    SmbusDecode.DecodeSmbus(itemSmbus, Smbus);
                }

                // 解包自定义变量组计算
                if (garravex.CustomVarGroupList != null && garravex.CustomVarGroupList.Count > 0)
                {
                    // This runs after all packages and SMBus are decoded, because it indexes into
                    // the combined interface strings of all of them.
                    DecodeCustomVarGroup(garravex.CustomVarGroupList.ToList(), listGarravex, Smbus, cusVarGroups);
                }

                // When no CAN or RS485 package decoded, all CAN items are decoded as type 0 into
                // one GARRAVEX whose sendType keeps its default. This way the caller always gets at
                // least one entry. If that decode fails, the whole call returns false.
                if (listGarravex.Count == 0)
                {
                    GARRAVEX garravexData = new GARRAVEX();
                    if (!DecodeSignalType0(garravex.GARRAVEXDataList.ToList(), ref garravexData))
                    {
                        LogFile.LogErr(string.Format("解包信号类型{0}失败!", (int)GARRAVEX.SignalType.SignalType0));
                        return false;
                    }
                    listGarravex.Add(garravexData);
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
        /// This fills one package from its items. Header fields come from the first item, then the
        /// signals are split by signal type. It returns false for an empty list or if any signal
        /// type fails to decode.
        /// </summary>
        public static bool DecodeGarravex(List<GARRAVEXItem> listGarravexData, GARRAVEX garravex, Grouping cusVarGroups)
        {
            try
            {
                if (listGarravexData.Count == 0)
                {
                    return false;
                }
                else
                {
                    if (listGarravexData.First().HasPath)
                    {
                        garravex.GARRAVEXFilePath = listGarravexData.First().Path;
                    }
                    if (listGarravexData.First().HasInterfaceID)
                    {
                        garravex.CanID = listGarravexData.First().InterfaceID;
                    }
                    if (garravex.sendType == GARRAVEX.Type.rs485)
                    {
                        // RS485 interface IDs are stored 8 higher than the channel number used
                        // here. For example, a stored 9 becomes 1. Only RS485 packages carry
                        // AdjacentInterval, and only CAN packages carry the FD flag.
                        garravex.CanID -= 8;
                        if (listGarravexData.First().HasAdjacentInterval)
                        {
                            garravex.AdjacentInterval = listGarravexData.First().AdjacentInterval;
                        }
                    }
                    else
                    {
                        if (listGarravexData.First().HasIsCanFD)
                        {
                            garravex.IsCanFD = listGarravexData.First().IsCanFD == 1 ? true : false;
                        }
                    }
                    // Type 2 items are merged into messages built from type 0, so type 0 must be
                    // decoded before type 2. Type 1 links groups to signals that already exist, so
                    // it also runs after type 0.
                    List<GARRAVEXItem> listSignalType0 = listGarravexData.Where(p => p.SignalType == (uint)GARRAVEX.SignalType.SignalType0).ToList();
                    List<GARRAVEXItem> listSignalType1 = listGarravexData.Where(p => p.SignalType == (uint)GARRAVEX.SignalType.SignalType1).ToList();
                    List<GARRAVEXItem> listSignalType2 = listGarravexData.Where(p => p.SignalType == (uint)GARRAVEX.SignalType.SignalType2).ToList();
                    if (listSignalType0 != null && listSignalType0.Count > 0)
                    {
                        if (!DecodeSignalType0(listSignalType0, ref garravex))
                        {
                            LogFile.LogErr(string.Format("解包信号类型{0}失败!", (int)GARRAVEX.SignalType.SignalType0));
                            return false;
                        }
                    }
                    if (listSignalType1 != null && listSignalType1.Count > 0)
                    {
                        if (!DecodeSignalType1(listSignalType1, ref garravex, cusVarGroups))
                        {
                            LogFile.LogErr(string.Format("解包信号类型{0}失败!", (int)GARRAVEX.SignalType.SignalType1));
                            return false;
                        }
                    }
                    if (listSignalType2 != null && listSignalType2.Count > 0)
                    {
                        if (!DecodeSignalType2(listSignalType2, ref garravex))
                        {
                            LogFile.LogErr(string.Format("解包信号类型{0}失败!", (int)GARRAVEX.SignalType.SignalType2));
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

        public static bool DecodeSignalType0(List<GARRAVEXItem> listItem, ref GARRAVEX garravexData)
        {
            try
            {
                if (garravexData.sendType == GARRAVEX.Type.rs485)
                {
                    // RS485 messages are grouped by name and CAN messages by ID. Messages are
                    // added in the order each key first appears.
                    Dictionary<string, List<GARRAVEXItem>> MsgData = new Dictionary<string, List<GARRAVEXItem>>();
                    foreach (GARRAVEXItem signal in listItem)
                    {
                        if (!MsgData.ContainsKey((signal.MsgName)))
                        {
                            MsgData[signal.MsgName] = new List<GARRAVEXItem>();
                        }
                        MsgData[signal.MsgName].Add(signal);
                    }
                    foreach (KeyValuePair<string, List<GARRAVEXItem>> item in MsgData)
                    {
                        GARRAVEXMessage Msg = new GARRAVEXMessage();
                        // If one message fails to decode, only that message is skipped. The rest
                        // of the package is kept and the method still returns true.
                        if (!DecodeMessageSig(item.Value, Msg))
                        {
                            continue;
                        }
                        garravexData.messages.Add(Msg);
                    }
                }
                else
                {
                    Dictionary<uint, List<GARRAVEXItem>> MsgData = new Dictionary<uint, List<GARRAVEXItem>>();
                    foreach (GARRAVEXItem signal in listItem)
                    {
                        if (!MsgData.ContainsKey((signal.MessageID)))
                        {
                            MsgData[signal.MessageID] = new List<GARRAVEXItem>();
                        }
                        MsgData[signal.MessageID].Add(signal);
                    }
                    foreach (KeyValuePair<uint, List<GARRAVEXItem>> item in MsgData)
                    {
                        GARRAVEXMessage Msg = new GARRAVEXMessage();
                        if (!DecodeMessageSig(item.Value, Msg))
                        {
                            continue;
                        }
                        garravexData.messages.Add(Msg);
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

        public static bool DecodeMessageSig(List<GARRAVEXItem> listData, GARRAVEXMessage Msg)
        {
            try
            {
                for (int si = 0; si < listData.Count; si++)
                {
                    GARRAVEXSignal Signal = new GARRAVEXSignal();
                    // Message-level fields are taken from the first item of the group only. Later
                    // items contribute only their signal fields.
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
                            // For RS485 the Baud field carries the expected response length. It is
                            // absent when the message has no reply, so ResLen keeps its default.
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
                    // Every signal gets the default receiver when none is set.
                    if (Signal.Receiver == null || Signal.Receiver.Count == 0)
                    {
                        Signal.Receiver.Add(GARRAVEX.DefVector);
                    }
                    if (listData[si].HasSignalDataType)
                    {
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
        public static bool DecodeSignalType1(List<GARRAVEXItem> listItem, ref GARRAVEX garravexData, Grouping cusVarGroups)
        {
            try
            {
                // Type 1 group names carry the package prefix, so groups with the same name in
                // different packages stay distinct.
                string strPrefix = garravexData.GetPrefix("");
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
                    if (cusGroup.SetListSignalGlobal(param))
                    {
                        // A group is skipped when one with the same prefixed name and the same
                        // DataPos already exists. Groups are added only if SetListSignalGlobal
                        // accepts the parameter bytes.
                        if (cusVarGroups.ListCusGroup.FindIndex(p => p.Name.Equals(cusGroup.Name) && p.DataPos == cusGroup.DataPos) == -1)
                        {
                            cusVarGroups.ListCusGroup.Add(cusGroup);
                        }
                    }
                }

                // This runs over every group collected so far, including groups from packages
                // decoded earlier in the same call. It binds each one to the signals of this
                // package whose global variable is in the group.
                foreach (var group in cusVarGroups.ListCusGroup)
                {
                    foreach (var message in garravexData.messages)
                    {
                        foreach (var signal in message.vSignals)
                        {
                            if (group.ListSignalGlobal.Contains(signal.GlobalVariable))
                            {
                                // The Contains checks keep both link lists free of duplicates when
                                // a group is matched again.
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
        public static bool DecodeCustomVarGroup(List<GARRAVEXItem> listItem, List<GARRAVEX> listGarravex, SMBUS Smbus, Grouping cusVarGroups)
        {
            try
            {
                // The interface strings are built from everything decoded so far. A new empty
                // Grouping is passed instead of cusVarGroups.
                List<string> allIfStr = Grouping.GetAllIfStr(listGarravex, Smbus, new Grouping());
                foreach (var item in listItem)
                {
                    byte[] param = ByteString.Unsafe.GetBuffer(item.ParamGroup);
                    CustomVar cusGroup = new CustomVar();
                    cusGroup.Name = item.GroupsName;
                    cusGroup.CusType = (byte)item.CalculateType;
                    cusGroup.Unit = item.Unit;
                    cusGroup.DataPos = (int)item.DataPos;
                    cusGroup.AuxID = item.AuxID;
                    cusGroup.GlobalVar = item.GlobalVariable;
                    if (cusGroup.SetListSignalGlobal(param))
                    {
                        // Groups are deduplicated by the unprefixed name alone, unlike type 1
                        // groups, which also compare DataPos.
                        if (cusVarGroups.ListCusGroup.FindIndex(p => p.Name.Equals(item.GroupsName)) == -1)
                        {
                            for (int ii = 0; ii < cusGroup.ListSignalGlobal.Count; ii++)
                            {
                                uint nGlobal = cusGroup.ListSignalGlobal[ii];
                                // Each global number is an index into allIfStr. An index at or
                                // past the end is dropped, so ListSignalStr can be shorter than
                                // ListSignalGlobal.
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
                cusVarGroups.SetSignalListCustomVar(listGarravex, Smbus, true);
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Type 2 items describe signals for sending. They are grouped by message ID and merged
        /// into existing messages or added as new ones.
        /// </summary>
        public static bool DecodeSignalType2(List<GARRAVEXItem> listItem, ref GARRAVEX garravexData)
        {
            try
            {
                Dictionary<uint, List<GARRAVEXItem>> MsgData = new Dictionary<uint, List<GARRAVEXItem>>();
                foreach (GARRAVEXItem signalData in listItem)
                {
                    if (!MsgData.ContainsKey((signalData.MessageID)))
                    {
                        MsgData[signalData.MessageID] = new List<GARRAVEXItem>();
                    }
                    MsgData[signalData.MessageID].Add(signalData);
                }
                foreach (KeyValuePair<uint, List<GARRAVEXItem>> item in MsgData)
                {
                    // A message that type 0 already created is extended rather than duplicated.
                    // Its matching signals are marked ReadAndWrite, and signals that exist only
                    // here are appended as WriteOnly.
                    int msgId = garravexData.messages.FindIndex(p => p.nMessage_Id == item.Key);
                    if (msgId != -1)
                    {
                        for (int i = 0; i < item.Value.Count; i++)
                        {
                            // Signals are matched by exact name within the message that has the
                            // same ID.
                            int sigId = garravexData.messages[msgId].vSignals.FindIndex(p => p.strName.Equals(item.Value[i].SignalName));
                            if (sigId != -1)
                            {
                                GARRAVEXSignal signal = garravexData.messages[msgId].vSignals[sigId];
                                signal.ReadWrite = GARRAVEX.ReadWrite.ReadAndWrite;
                                // The stored minimum is used as the initial send value. The raw
                                // value is computed from it with the signal's own factor, offset
                                // and length.
                                signal.dValue = item.Value[i].MinValue;
                                signal.dMaxinum = item.Value[i].MaxValue;
                                signal.nRawValue = GARRAVEX.GetRawValue(signal.dValue, signal.dFactor, signal.dOffset, (int)signal.iLength);
                                signal.CycleTime = item.Value[i].Cycle;
                                signal.StepLength = (int)item.Value[i].StepLength;
                            }
                            else
                            {
                                GARRAVEXSignal Signal = new GARRAVEXSignal();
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
                                Signal.ReadWrite = GARRAVEX.ReadWrite.WriteOnly;
                                Signal.dValue = item.Value[i].MinValue;
                                Signal.dMaxinum = item.Value[i].MaxValue;
                                Signal.nRawValue = GARRAVEX.GetRawValue(Signal.dValue, Signal.dFactor, Signal.dOffset, (int)Signal.iLength);
                                Signal.CycleTime = item.Value[i].Cycle;
                                Signal.StepLength = (int)item.Value[i].StepLength;
                                if (Signal.Receiver == null || Signal.Receiver.Count == 0)
                                {
                                    Signal.Receiver.Add(GARRAVEX.DefVector);
                                }
                                garravexData.messages[msgId].vSignals.Add(Signal);
                            }
                        }
                    }
                    else
                    {
                        GARRAVEXMessage Msg = new GARRAVEXMessage();
                        for (int i = 0; i < item.Value.Count; i++)
                        {
                            GARRAVEXSignal Signal = new GARRAVEXSignal();
                            if (i == 0)
                            {
                                // A new message takes its ID, name and frame type from the first
                                // item. Response data and the response length are not set on this
                                // path.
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
                            Signal.ReadWrite = GARRAVEX.ReadWrite.WriteOnly;
                            Signal.dValue = item.Value[i].MinValue;
                            Signal.dMaxinum = item.Value[i].MaxValue;
                            Signal.nRawValue = GARRAVEX.GetRawValue(Signal.dValue, Signal.dFactor, Signal.dOffset, (int)Signal.iLength);
                            Signal.CycleTime = item.Value[i].Cycle;
                            Signal.StepLength = (int)item.Value[i].StepLength;
                            if (Signal.Receiver == null || Signal.Receiver.Count == 0)
                            {
                                Signal.Receiver.Add(GARRAVEX.DefVector);
                            }
                            Msg.vSignals.Add(Signal);
                        }
                        garravexData.messages.Add(Msg);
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
        /// This unpacks send data: CAN packages, RS485 packages and SMBus. Packages are added even
        /// if their decode returns false.
        /// </summary>
        public static bool DecodeBinData(byte[] garravexChar, List<GARRAVEX> listGarravex, SMBUS smbus)
        {
            try
            {
                ProtocSendGARRAVEX garravex = null;
                garravex = ProtocSendGARRAVEX.ParseFrom(garravexChar);
                if (garravex.GARRAVEXDataList.Count > 0)
                {
                    List<GARRAVEXItem> listItem = garravex.GARRAVEXDataList.ToList();
                    // The first item decides the layout. With GarravexIndex set, the blob holds several
                    // numbered CAN packages. Without it, the blob holds one package whose type and
                    // interface ID come from the top-level fields.
                    if (listItem.First().HasGarravexIndex)
                    {
                        int CanCount = 0;
                        if (garravex.HasCanGarravexCount)
                        {
                            CanCount = (int)garravex.CanGarravexCount;
                        }
                        for (int i = 0; i < CanCount; i++)
                        {
                            GARRAVEX garravexData = new GARRAVEX();
                            garravexData.sendType = GARRAVEX.Type.canBin;
                            DecodeCanBin(garravex.GARRAVEXDataList.Where(p => (p.GarravexIndex == i + 1)).ToList(), garravexData);
                            listGarravex.Add(garravexData);
                        }
                    }
                    else
                    {
                        GARRAVEX garravexData = new GARRAVEX();
                        // The interface ID is assigned after DecodeRs485Bin, so the top-level
                        // CanID minus 8 replaces whatever the item's InterfaceID gave. For
                        // example, a top-level 10 becomes 2.
                        if ((uint)GARRAVEX.Type.rs485 == garravex.SnedType)
                        {
                            garravexData.sendType = GARRAVEX.Type.rs485Bin;
                            DecodeRs485Bin(listItem, garravexData);
                            garravexData.CanID = garravex.CanID - 8;
                        }
                        else
                        {
                            // Any SnedType other than RS485 is cast straight to GARRAVEX.Type and
                            // decoded as a CAN package.
                            garravexData.sendType = (GARRAVEX.Type)garravex.SnedType;
                            DecodeCanBin(listItem, garravexData);
                            garravexData.CanID = garravex.CanID;
                        }
                        listGarravex.Add(garravexData);
                    }
                }
                if (garravex.Rs485BinDataList != null && garravex.Rs485BinDataList.Count > 0)
                {
                    int CanCount = 0;
                    if (garravex.HasRs485GarravexCount)
                    {
                        CanCount = (int)garravex.Rs485GarravexCount;
                    }
                    for (int i = 0; i < CanCount; i++)
                    {
                        GARRAVEX garravexData = new GARRAVEX();
                        garravexData.sendType = GARRAVEX.Type.rs485Bin;
                        DecodeRs485Bin(garravex.Rs485BinDataList.Where(p => (p.GarravexIndex == i + 1)).ToList(), garravexData);
                        listGarravex.Add(garravexData);
                    }
                }

                if (garravex.SmbusBinList != null && garravex.SmbusBinList.Count > 0)
                {
                    // The bin flag is set before decoding, so SmbusDecode sees the SMBus data as
                    // send data.
                    smbus.IsBinType = true;
                    SmbusDecode.DecodeSmbus(garravex.SmbusBinList.ToList(), smbus);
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
        /// Package timing, the interface ID and the cycle mode come from the first item. Each item
        /// then becomes one frame.
        /// </summary>
        public static bool DecodeCanBin(List<GARRAVEXItem> listItem, GARRAVEX garravexData)
        {
            try
            {
                if (listItem.Count == 0)
                {
                    return false;
                }
                GARRAVEXItem item = listItem.First();
                if (item.HasPackInterval)
                {
                    garravexData.Interval = item.PackInterval;
                }
                if (item.HasPackSend)
                {
                    garravexData.SendNum = item.PackSend;
                }
                if (item.HasInterfaceID)
                {
                    garravexData.CanID = item.InterfaceID;
                }
                if (item.HasAdjacentInterval)
                {
                    garravexData.AdjacentInterval = item.AdjacentInterval;
                }
                if (item.HasIsCanFD)
                {
                    garravexData.IsCanFD = item.IsCanFD == 1 ? true : false;
                }
                if (item.HasCycleType)
                {
                    uint cycle = item.CycleType;
                    // Bit 0 of CycleType selects the package cycle mode, and bit 1 selects the
                    // send mode. The send mode is read only when the package cycles. For example,
                    // 3 gives Cycle with send mode 1, and 2 gives NoCycle with the send mode left
                    // unset.
                    garravexData.CycleMode = (GARRAVEX.CycleType)(byte)(cycle & 1);
                    if (GARRAVEX.CycleType.Cycle == garravexData.CycleMode)
                    {
                        garravexData.PackSend = (GARRAVEX.SendMode)(byte)((cycle >> 1) & 1);
                    }
                }
                if (item.HasPackRemark)
                {
                    garravexData.Remark = item.PackRemark;
                }
                foreach (var item1 in listItem)
                {
                    GARRAVEXMessage Msg = new GARRAVEXMessage();
                    DecodeGARRAVEXItemToMsg(ref Msg, item1);
                    Msg.Interval = item1.FrameInterval;
                    Msg.SendNum = item1.FrameSend;
                    // A frame uses its own bit 1 only when the package does not cycle and the
                    // frame has a CycleType. Otherwise it falls back to order.
                    if (garravexData.CycleMode == GARRAVEX.CycleType.NoCycle && item1.HasCycleType)
                    {
                        Msg.SendType = (GARRAVEX.SendMode)(byte)((item1.CycleType >> 1) & 1);
                    }
                    else // 全局
                    {
                        Msg.SendType = GARRAVEX.SendMode.order;
                    }
                    // Both branches add the frame once. Frames with auto-increment entries also
                    // carry one DataAdd per entry, each enabled.
                    if (item1.ListAutoAddList.Count == 0)
                    {
                        garravexData.messages.Add(Msg);
                    }
                    else
                    {
                        foreach (var item2 in item1.ListAutoAddList)
                        {
                            DataAdd da = new DataAdd();
                            da.Enable = true;
                            // Only the low 8 bits of StartIndex are kept. For example, 258 becomes
                            // 2.
                            da.StartByte = (uint)(byte)item2.StartIndex;
                            da.Len = (byte)item2.AddLengthType;
                            da.Order = (byte)item2.ByteFormat;
                            da.StepLen = item2.StepLength;
                            da.Max = item2.UpperLimit;
                            Msg.ListDataAdd.Add(da);
                        }
                        garravexData.messages.Add(Msg);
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

        public static bool DecodeRs485Bin(List<GARRAVEXItem> listItem, GARRAVEX garravexData)
        {
            try
            {
                if (listItem.Count == 0)
                {
                    return false;
                }
                GARRAVEXItem item = listItem.First();
                if (item.HasPackInterval)
                {
                    garravexData.Interval = item.PackInterval;
                }
                if (item.HasPackSend)
                {
                    garravexData.SendNum = item.PackSend;
                }
                if (item.HasInterfaceID)
                {
                    // The same offset of 8 applies as for RS485 signal packages. For example, a
                    // stored 12 becomes 4.
                    garravexData.CanID = item.InterfaceID - 8;
                }
                if (item.HasCycleType)
                {
                    uint cycle = item.CycleType;
                    garravexData.CycleMode = (GARRAVEX.CycleType)(byte)(cycle & 1);
                    if (GARRAVEX.CycleType.Cycle == garravexData.CycleMode)
                    {
                        garravexData.PackSend = (GARRAVEX.SendMode)(byte)((cycle >> 1) & 1);
                    }
                }
                if (item.HasPackRemark)
                {
                    garravexData.Remark = item.PackRemark;
                }
                if (item.HasAdjacentInterval)
                {
                    garravexData.AdjacentInterval = item.AdjacentInterval;
                }

                foreach (var item1 in listItem)
                {
                    GARRAVEXMessage Msg = new GARRAVEXMessage();
                    DecodeGARRAVEXItemToMsg(ref Msg, item1);
                    Msg.Interval = item1.FrameInterval;
                    Msg.SendNum = item1.FrameSend;
                    if (garravexData.CycleMode == GARRAVEX.CycleType.NoCycle && item1.HasCycleType)
                    {
                        Msg.SendType = (GARRAVEX.SendMode)(byte)((item1.CycleType >> 1) & 1);
                    }
                    else // 全局
                    {
                        Msg.SendType = GARRAVEX.SendMode.order;
                    }
                    if (item1.ListAutoAddList.Count == 0)
                    {
                        garravexData.messages.Add(Msg);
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
                        garravexData.messages.Add(Msg);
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

        public static void DecodeGARRAVEXItemToMsg(ref GARRAVEXMessage Msg, GARRAVEXItem item)
        {
            try
            {
                Msg.nMessage_Id = item.MessageID;
                Msg.Name = item.MsgName;
                Msg.MsgComment = item.MsgComment;
                Msg.nFrame = (byte)item.MessageType;
                // SendNum is set from Cycle here, but both callers overwrite it with FrameSend
                // right afterwards.
                Msg.SendNum = item.Cycle;
                // BinaryParam, ResHead and ResTail are read without checking whether they are set,
                // so an unset field produces an empty list. An exception here is only logged, and
                // the caller still adds the message.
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
                // An empty list returns false. Otherwise this returns true without reading the
                // items or changing smbus.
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
        public static bool GetChlDBCdata(string strSvrIP, int nDevType, ushort sDevID, byte btUnitID, int nChlID, List<GARRAVEX> listGarravex, SMBUS Smbus, Grouping cusVarGroups, uint nTestID = 0, int nModifyIndex = -1)
        {
            return GetChlDBCdata(strSvrIP, (byte)nDevType, sDevID, btUnitID, nChlID, listGarravex, Smbus, cusVarGroups, nTestID, nModifyIndex);
        }
    }
}
