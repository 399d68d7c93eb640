/*
 * Turns parsed DBC definitions into DBCItem protocol-buffer records and groups them into numbered
 * packs of up to about fifteen items, kept in a dictionary keyed by pack index. Callers pass one
 * dictionary and one running count, nTotal, through several encoders in turn. Encode runs the
 * readable-signal pass and then the writable-signal pass, SendDBCEncode picks a send encoder from
 * the DBC's send type, and EncodeCustomVar appends custom variables. The encoders other than
 * EncodeSignalType0 resume from the last pack already in the dictionary. EncodeDBC instead builds
 * a fresh dictionary and assigns its own global-variable numbers and data positions, while
 * CopyMsgSigParam fills the message and signal fields every encoder shares.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BTSCS;
using Google.ProtocolBuffers;

namespace DBC.Net
{
    using Common;

    public class DBCEncode
    {
        /// <summary>
        /// Largest number of items a pack gets when packs are split by count; EncodeSignalType0
        /// uses it instead as the width of each GlobalVariable block.
        /// </summary>
        private const int SinglePackCount = 15;
        #region 打包CAN DBC解析>>>>>>>>>>>>>>>>

        /// <summary>
        /// 编码 总函数
        /// </summary>
        public static bool Encode(DBC dbc, Dictionary<int, List<DBCItem>> dicPackData, int nDbcIndex, ref uint nTotal)
        {
            try
            {
                #region 编码信号数据类型 0
                // Type 0 runs first and starts at pack 0; type 2 then resumes at the last pack key
                // and continues the count that type 0 left in nTotal.
                if (!EncodeSignalType0(dbc, dicPackData, nDbcIndex, ref nTotal))
                {
                    LogFile.LogErr(string.Format("打包信号类型{0}失败!", 0));
                    // The first failing pass stops the chain, but items already added to
                    // dicPackData and counted in nTotal stay there.
                    return false;
                }
                #endregion

                #region 编码信号数据类型 2
                if (!EncodeSignalType2(dbc, dicPackData, nDbcIndex, ref nTotal))
                {
                    LogFile.LogErr(string.Format("打包信号类型{0}失败!", 2));
                    return false;
                }
                #endregion
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 编码信号数据类型0的信号
        /// </summary>
        public static bool EncodeSignalType0(DBC dbc, Dictionary<int, List<DBCItem>> dicPackData, int nDbcIndex, ref uint nTotal)
        {
            try
            {
                // Begins at pack 0 even when dicPackData already holds packs, and moves only on
                // GlobalVariable block changes, never on a count.
                int nPackIndex = 0;
                // -1 means no signal has been placed yet, so the first signal stays in pack 0
                // whatever block its GlobalVariable falls in.
                long nPackGroup = -1;
                foreach (DBCMessage item in dbc.messages)
                {
                    foreach (DBCSignal sig in item.vSignals)
                    {
                        // Only readable signals (ReadAndWrite or RADOnly) are taken here;
                        // ReadAndWrite signals are also encoded by EncodeSignalType2.
                        if (sig.ReadWrite == DBC.ReadWrite.ReadAndWrite || sig.ReadWrite == DBC.ReadWrite.RADOnly)
                        {
                            DBCItem.Builder msgBuilder = new DBCItem.Builder();
                            // Packs are split on the signal's own GlobalVariable, not on a running
                            // count. With values 0..29 in order, 0-14 go to pack 0 and 15-29 to
                            // pack 1. The pack index advances whenever the value moves into another
                            // block of fifteen, even if the multiple itself is skipped.
                            long nSigGroup = (long)sig.GlobalVariable / SinglePackCount;
                            if (nPackGroup >= 0 && nSigGroup != nPackGroup)
                            {
                                nPackIndex++;
                            }
                            nPackGroup = nSigGroup;
                            // Called without bWrite, so MinValue keeps the signal minimum, and the
                            // GlobalVariable, AuxID and DataPos set right after come from the
                            // signal.
                            CopyMsgSigParam(ref msgBuilder, item, sig);
                            msgBuilder.GlobalVariable = sig.GlobalVariable;
                            msgBuilder.AuxID = sig.AuxID;
                            msgBuilder.DataPos = sig.DataPos;
                            msgBuilder.InterfaceID = dbc.CanID;
                            msgBuilder.Path = dbc.DBCFilePath;
                            msgBuilder.DbcIndex = (uint)nDbcIndex;
                            if (DBC.Type.Rs485BinRecv == dbc.sendType)
                            {
                                // For RS485 binary receive, a message with no response length is
                                // marked type 1 and any other type 0, replacing the nFrame value
                                // CopyMsgSigParam wrote.
                                msgBuilder.MessageType = item.ResLen == 0 ? 1u : 0u;
                                msgBuilder.SignalDataType = (uint)sig.DataType;
                                msgBuilder.AdjacentInterval = dbc.AdjacentInterval;
                            }
                            else//新增CANFD
                            {
                                // Every send type other than Rs485BinRecv gets the CAN FD flag
                                // instead of the RS485 fields.
                                msgBuilder.IsCanFD = dbc.IsCanFD ? 1u : 0u;
                            }
                            // Creates the pack list on first use so an item can be appended under
                            // any index.
                            if (!dicPackData.ContainsKey(nPackIndex))
                            {
                                dicPackData[nPackIndex] = new List<DBCItem>();
                            }
                            dicPackData[nPackIndex].Add(msgBuilder.Build());
                            // nTotal grows by one per encoded signal; the later count-based
                            // encoders use it to decide where their packs split.
                            nTotal++;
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
        /// 自定义变量
        /// </summary>
        public static bool EncodeCustomVar(Grouping cusVarGroup, Dictionary<int, List<DBCItem>> dicPackData, ref uint nTotal)
        {
            try
            {
                // No groups leaves dicPackData and nTotal untouched and still counts as success.
                if (cusVarGroup.ListCusGroup.Count == 0)
                {
                    LogFile.LogDebug(string.Format("分组个数为0"));
                    return true;
                }
                int nPackIndex = 0;
                if (dicPackData.Count > 0)
                {
                    List<DBCItem> lk = dicPackData.Last().Value;
                    DBCItem RDD = lk.Last();
                    // Resumes from the key of the last pack enumerated, so new variables join that
                    // pack until the count test below opens a new one.
                    nPackIndex = dicPackData.Last().Key;
                }
                foreach (CustomVar cusVar in cusVarGroup.ListCusGroup)
                {
                    // Variables with no linked signals are skipped and not counted in nTotal.
                    if (cusVar.ListSignalGlobal == null || cusVar.ListSignalGlobal.Count == 0)
                    {
                        continue;
                    }
                    // Splits on the running total, not on the last pack's size: with nTotal 15 the
                    // next variable opens a new pack, while with nTotal 14 it joins the last pack.
                    if (nTotal > 0 && (nTotal % SinglePackCount == 0))
                    {
                        nPackIndex++;
                    }
                    List<byte> lstByte = new List<byte>();
                    // The parameter bytes and interface ID come from the variable itself; the
                    // blank message and signal below only give CopyMsgSigParam default values,
                    // which the following lines partly overwrite.
                    cusVar.GetParamArray(ref lstByte);
                    uint uInterfaceID = 0;
                    cusVar.GetInterfaceID(ref uInterfaceID);
                    DBCItem.Builder msgBuilder = new DBCItem.Builder();
                    DBCMessage A = new DBCMessage();
                    DBCSignal sig = new DBCSignal();
                    CopyMsgSigParam(ref msgBuilder, A, sig);
                    msgBuilder.Length = 32; //长度参数，CAN帧变量长度为32
                    msgBuilder.CalculateType = (uint)cusVar.CusType;
                    msgBuilder.ParamGroup = ByteString.CopyFrom(lstByte.ToArray());
                    msgBuilder.GlobalVariable = cusVar.GlobalVar;
                    msgBuilder.AuxID = cusVar.AuxID;
                    msgBuilder.DataPos = (uint)cusVar.DataPos;
                    msgBuilder.SignalType = 1; //自定义变量的信号类型为1
                    msgBuilder.GroupsName = cusVar.Name;
                    msgBuilder.Unit = cusVar.Unit;
                    msgBuilder.InterfaceID = uInterfaceID;
                    if (!dicPackData.ContainsKey(nPackIndex))
                    {
                        dicPackData[nPackIndex] = new List<DBCItem>();
                    }
                    dicPackData[nPackIndex].Add(msgBuilder.Build());
                    nTotal++;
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
        /// 编码信号数据类型2的信号
        /// </summary>
        /// <param name="bRigth">是否是传的应答数据. 正常的auxid为0，应答的auxID大于0</param>
        public static bool EncodeSignalType2(DBC dbc, Dictionary<int, List<DBCItem>> dicPackData, int nDbcIndex, ref uint nTotal, bool bRigth = false)
        {
            try
            {
                // Total counts only this call's items: it gives each one a zero-based SendIndex
                // within this DBC and, added to nTotal, drives the split, because nTotal itself is
                // updated only after the loop.
                uint Total = 0;
                int nPackIndex = 0;
                if (dicPackData.Count > 0)
                {
                    List<DBCItem> ll = dicPackData.Last().Value;
                    DBCItem AA = ll.Last();
                    nPackIndex = dicPackData.Last().Key;
                }
                foreach (DBCMessage item in dbc.messages)
                {
                    foreach (DBCSignal sig in item.vSignals)
                    {
                        // bRigth takes every signal regardless of its ReadWrite setting; otherwise
                        // only writable ones (ReadAndWrite or WriteOnly) are encoded.
                        if (DBC.ReadWrite.ReadAndWrite == sig.ReadWrite
                            || DBC.ReadWrite.WriteOnly == sig.ReadWrite
                            || bRigth)//传输原始数据的层
                        {
                            DBCItem.Builder msgBuilder = new DBCItem.Builder();
                            // With nTotal 29 on entry, the first signal (sum 29) joins the last
                            // pack and the second (sum 30) opens the next one.
                            if (((nTotal + Total) > 0) && ((nTotal + Total) % SinglePackCount == 0))
                            {
                                nPackIndex++;
                            }
                            // bWrite true puts the signal's dValue into MinValue and zeros
                            // GlobalVariable, AuxID and DataPos.
                            CopyMsgSigParam(ref msgBuilder, item, sig, true);
                            msgBuilder.SendIndex = Total;
                            msgBuilder.StepLength = (uint)sig.StepLength;
                            msgBuilder.Cycle = sig.CycleTime;
                            msgBuilder.SignalType = 2;//2:信号
                            msgBuilder.InterfaceID = dbc.CanID;
                            msgBuilder.DbcIndex = (uint)nDbcIndex;
                            msgBuilder.Path = dbc.DBCFilePath;
                            // The CAN FD flag is set only for CanTxRate DBCs; other send types
                            // leave it at its default.
                            if (DBC.Type.CanTxRate == dbc.sendType)
                            {
                                msgBuilder.IsCanFD = dbc.IsCanFD ? 1u : 0u;
                            }
                            if (!dicPackData.ContainsKey(nPackIndex))
                            {
                                dicPackData[nPackIndex] = new List<DBCItem>();
                            }
                            dicPackData[nPackIndex].Add(msgBuilder.Build());
                            Total++;
                        }
                    }
                }
                // Folds this call's items into the shared count for whichever encoder runs next.
                nTotal += Total;
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 编码普通发送的帧
        /// </summary>
        public static bool EncodeGeneralSend(DBC dbc, Dictionary<int, List<DBCItem>> dicPackData, int nDbcIndex, ref uint nTotal)
        {
            try
            {
                uint Total = 0;
                int nPackIndex = 0;
                // Snapshot of the count on entry; nTotal is incremented inside the loop, so the
                // split test uses this snapshot plus Total to avoid counting each item twice.
                uint nLocalTotal = nTotal;
                if (dicPackData.Count > 0)
                {
                    List<DBCItem> ll = dicPackData.Last().Value;
                    DBCItem AA = ll.Last();
                    nPackIndex = dicPackData.Last().Key;
                }
                foreach (DBCMessage item in dbc.messages)
                {
                    // Builds one item per message, not per signal; the blank DBCSignal only
                    // supplies default signal fields.
                    DBCItem.Builder msgBuilder = new DBCItem.Builder();
                    if (((nLocalTotal + Total) > 0) && ((nLocalTotal + Total) % SinglePackCount == 0))
                    {
                        nPackIndex++;
                    }
                    DBCSignal sig = new DBCSignal();
                    CopyMsgSigParam(ref msgBuilder, item, sig, true);
                    //发送参数
                    msgBuilder.FrameInterval = item.Interval;
                    msgBuilder.PackInterval = dbc.Interval;



                    // CycleType starts from the cycle mode value and ORs in a send value shifted
                    // left by one: the DBC-level PackSend when the whole pack cycles, otherwise
                    // the message's own SendType. If the mode converts to 1 and the send value to
                    // 2, the byte is 1 | (2 << 1) = 5.
                    byte byteSendParam = (byte)dbc.CycleMode;
                    uint uPackSend = dbc.SendNum;
                    uint uFrameSend = item.SendNum;
                    if (DBC.CycleType.AllPackCycle == dbc.CycleMode)
                    {
                        byteSendParam |= (byte)((int)dbc.PackSend << 1);
                    }
                    else
                    {
                        byteSendParam |= (byte)((int)item.SendType << 1);
                    }

                    msgBuilder.FrameSend = uFrameSend;
                    msgBuilder.PackSend = uPackSend;
                    msgBuilder.CycleType = byteSendParam;
                    msgBuilder.PackRemark = dbc.Remark;
                    msgBuilder.InterfaceID = dbc.CanID;
                    msgBuilder.DbcIndex = (uint)nDbcIndex;
                    //自动增加参数
                    msgBuilder.AdjacentInterval = dbc.AdjacentInterval;
                    // The CAN FD flag is set only for CanRs232Send DBCs here.
                    if (DBC.Type.CanRs232Send == dbc.sendType)
                    {
                        msgBuilder.IsCanFD = dbc.IsCanFD ? 1u : 0u;
                    }
                    List<AutoAdd> lstValAutoAdd = new List<AutoAdd>();
                    // Only enabled auto-increment settings are sent, so a message with none
                    // enabled gets an empty ListAutoAdd.
                    foreach (DataAdd valAutoAdd in item.ListDataAdd)
                    {
                        if (valAutoAdd.Enable)
                        {
                            AutoAdd.Builder valAuto = new AutoAdd.Builder();
                            valAuto.StartIndex = valAutoAdd.StartByte;
                            valAuto.AddLengthType = (uint)valAutoAdd.Len;//1,2,3,4分别表示1，2，3，4byte
                            valAuto.ByteFormat = (uint)valAutoAdd.Order;//1是大序显示20-10；0是小序，显示12-20
                            valAuto.StepLength = valAutoAdd.StepLen;
                            valAuto.UpperLimit = valAutoAdd.Max;

                            lstValAutoAdd.Add(valAuto.Build());
                        }
                    }

                    msgBuilder.AddRangeListAutoAdd(lstValAutoAdd);
                    if (!dicPackData.ContainsKey(nPackIndex))
                    {
                        dicPackData[nPackIndex] = new List<DBCItem>();
                    }
                    dicPackData[nPackIndex].Add(msgBuilder.Build());
                    // nTotal and Total both advance here; only the snapshot-plus-Total sum is used
                    // for splitting.
                    nTotal++;
                    Total++;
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
        /// Same layout as EncodeGeneralSend, with two differences for RS485 binary sends:
        /// MessageType comes from the response length, and no CAN FD flag is set.
        /// </summary>
        public static bool EncodeRs485BinSend(DBC dbc, Dictionary<int, List<DBCItem>> dicPackData, int nDbcIndex, ref uint nTotal)
        {
            try
            {
                uint Total = 0;
                uint nLocalTotal = nTotal;
                int nPackIndex = 0;
                if (dicPackData.Count > 0)
                {
                    List<DBCItem> ll = dicPackData.Last().Value;
                    DBCItem AA = ll.Last();
                    nPackIndex = dicPackData.Last().Key;
                }
                foreach (DBCMessage item in dbc.messages)
                {
                    DBCItem.Builder msgBuilder = new DBCItem.Builder();
                    if (((nLocalTotal + Total) > 0) && ((nLocalTotal + Total) % SinglePackCount == 0))
                    {
                        nPackIndex++;
                    }
                    DBCSignal sig = new DBCSignal();
                    CopyMsgSigParam(ref msgBuilder, item, sig, true);
                    //发送参数
                    msgBuilder.PackRemark = dbc.Remark;
                    // Overrides the nFrame value CopyMsgSigParam wrote: 1 when the message expects
                    // no response bytes (ResLen 0), 0 otherwise.
                    msgBuilder.MessageType = item.ResLen == 0 ? 1u : 0u;//对应FrameType
                    msgBuilder.FrameInterval = item.Interval;
                    msgBuilder.PackInterval = dbc.Interval;



                    byte byteSendParam = (byte)dbc.CycleMode;
                    uint uPackSend = dbc.SendNum;
                    uint uFrameSend = item.SendNum;
                    if (DBC.CycleType.AllPackCycle == dbc.CycleMode)
                    {
                        byteSendParam |= (byte)((int)dbc.PackSend << 1);
                    }
                    else
                    {
                        byteSendParam |= (byte)((int)item.SendType << 1);
                    }
                    msgBuilder.FrameSend = uFrameSend;
                    msgBuilder.PackSend = uPackSend;
                    msgBuilder.CycleType = byteSendParam;
                    msgBuilder.InterfaceID = dbc.CanID;
                    msgBuilder.DbcIndex = (uint)nDbcIndex;
                    //自动增加参数
                    msgBuilder.AdjacentInterval = dbc.AdjacentInterval;
                    List<AutoAdd> lstValAutoAdd = new List<AutoAdd>();
                    foreach (DataAdd valAutoAdd in item.ListDataAdd)
                    {
                        if (valAutoAdd.Enable)
                        {
                            AutoAdd.Builder valAuto = new AutoAdd.Builder();
                            valAuto.StartIndex = valAutoAdd.StartByte;
                            valAuto.AddLengthType = (uint)valAutoAdd.Len;//1,2,3,4分别表示1，2，3，4byte
                            valAuto.ByteFormat = (uint)valAutoAdd.Order;//1是大序显示20-10；0是小序，显示12-20
                            valAuto.StepLength = valAutoAdd.StepLen;
                            valAuto.UpperLimit = valAutoAdd.Max;

                            lstValAutoAdd.Add(valAuto.Build());
                        }
                    }

                    msgBuilder.AddRangeListAutoAdd(lstValAutoAdd);
                    if (!dicPackData.ContainsKey(nPackIndex))
                    {
                        dicPackData[nPackIndex] = new List<DBCItem>();
                    }
                    dicPackData[nPackIndex].Add(msgBuilder.Build());
                    nTotal++;
                    Total++;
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
        /// 拆包信息
        /// </summary>
        /// <param name="iSigAllCount">编码后的签名数量</param>
        public static Dictionary<int, List<DBCItem>> EncodeDBC(DBC dbc, ref uint iSigAllCount)
        {
            // Builds its own dictionary rather than appending to one passed in; on an exception
            // the packs finished so far are returned and iSigAllCount is left unchanged.
            var dicData = new Dictionary<int, List<DBCItem>>();
            try
            {
                // nSigIndex is both each signal's GlobalVariable and the split counter; unAuxID
                // numbers 70-byte data blocks from 1, and nStartBit is the byte offset within the
                // current block.
                ushort nSigIndex = 0;
                uint unAuxID = 1;
                uint nStartBit = 0;
                int nPackIndex = 0;

                List<DBCItem> liSrcDBCItem = new List<DBCItem>();
                foreach (DBCMessage item in dbc.messages)
                {
                    #region 编码解析多层信号
                    foreach (DBCSignal sig in item.vSignals)
                    {
                        uint nStep = 0; //步长
                        ushort nGlobalVariable = nSigIndex;
                        List<byte> lstParamArray = new List<byte>();
                        DBCItem.Builder msgBuilder = new DBCItem.Builder();
                        // Bytes the signal occupies, rounded up: a 12-bit signal gives (12 - 1) /
                        // 8 + 1 = 2, and an 8-bit one gives 1.
                        nStep = (sig.iLength - 1) / 8 + 1;
                        // A signal that would run past 70 bytes moves whole to a fresh block at
                        // offset 0. At offset 69 a 2-byte signal would reach 71, so AuxID rises
                        // and its DataPos becomes 0.
                        if (nStartBit + nStep > 70)
                        {
                            unAuxID++;
                            nStartBit = 0;
                        }

                        // Before every fifteenth signal the finished pack is stored. Its items are
                        // copied into a new list because liSrcDBCItem is cleared and reused. With
                        // 31 signals the packs hold 15, 15 and 1.
                        if (nSigIndex > 0 && (nSigIndex % SinglePackCount == 0))
                        {
                            List<DBCItem> ls = new List<DBCItem>();
                            ls.AddRange(liSrcDBCItem);
                            if (!dicData.ContainsKey(nPackIndex))
                            {
                                dicData.Add(nPackIndex, ls);
                            }
                            else
                            {
                                LogFile.LogErr("DBC分包含有重复键值!");
                            }
                            liSrcDBCItem.Clear();
                            nPackIndex++;
                        }
                        //添加参数，对BuilMChTest进行赋值，此内容将被压入buil列表中用于打包发送
                        msgBuilder.MessageID = item.nMessage_Id;
                        msgBuilder.MsgName = item.Name;
                        msgBuilder.MsgComment = item.MsgComment;
                        msgBuilder.MessageType = (uint)item.nFrame;
                        msgBuilder.Scale = sig.dFactor;
                        msgBuilder.Offset = sig.dOffset;
                        msgBuilder.StartPos = sig.iStartBit;
                        msgBuilder.Length = sig.iLength;
                        msgBuilder.MaxValue = sig.dMaxinum;
                        msgBuilder.MinValue = sig.dMininum;
                        msgBuilder.IsSigned = sig.IsSigned;
                        msgBuilder.ByteFormat = (uint)(sig.Order);
                        msgBuilder.GlobalVariable = (uint)(nGlobalVariable);
                        msgBuilder.AuxID = unAuxID;
                        msgBuilder.DataPos = nStartBit;
                        msgBuilder.SignalComment = sig.strComment;
                        msgBuilder.Unit = sig.Unit;
                        msgBuilder.SignalName = sig.strName;
                        DBCItem pE = msgBuilder.Build();

                        liSrcDBCItem.Add(pE);
                        nStartBit += nStep;
                        nSigIndex++;
                    }
                    #endregion
                }

                // Stores the last pack, holding the signals after the final split; with no signals
                // at all nothing is added and an empty dictionary is returned.
                if (!dicData.ContainsKey(nPackIndex))
                {
                    if (liSrcDBCItem.Count > 0)
                    {
                        dicData.Add(nPackIndex, liSrcDBCItem);
                    }
                }
                else
                {
                    LogFile.LogErr("DBC分包含有重复键值!");
                }
                // Number of signals encoded, which is one more than the highest GlobalVariable
                // assigned.
                iSigAllCount = nSigIndex;
                return dicData;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("EncodeDBC 函数异常:{0}", ex.Message));
                return dicData;
            }
        }

        public static bool SendDBCEncode(DBC dbc, Dictionary<int, List<DBCItem>> dicPackData, int nDbcIndex, ref uint nTotal)
        {
            try
            {
                // CanTxRate sends every signal through EncodeSignalType2 with bRigth set and a
                // DbcIndex of 1 rather than nDbcIndex; the other two send types are encoded per
                // message.
                if (DBC.Type.CanTxRate == dbc.sendType)
                {
                    if (!EncodeSignalType2(dbc, dicPackData, 1, ref nTotal, true))//传输原始数据的层
                    {
                        LogFile.LogErr(string.Format("打包DBC发送{0}失败!", 2));
                        return false;
                    }
                }
                else if (DBC.Type.CanRs232Send == dbc.sendType)
                {
                    if (!EncodeGeneralSend(dbc, dicPackData, nDbcIndex, ref nTotal))
                    {
                        LogFile.LogErr(string.Format("打包DBC普通发送{0}失败!", 2));
                        return false;
                    }
                }
                else if (DBC.Type.Rs485BinSend == dbc.sendType)
                {
                    if (!EncodeRs485BinSend(dbc, dicPackData, nDbcIndex, ref nTotal))
                    {
                        LogFile.LogErr(string.Format("打包RS485二进制发送{0}失败!", 2));
                        return false;
                    }
                }
                // A send type matching none of the three branches adds nothing and still returns
                // true.
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Fills the message-level fields (ID, names, frame type, binary parameters, response head
        /// and tail) and the signal scaling fields shared by all encoders, with ResLen going into
        /// Baud. bWrite selects MinValue: the signal minimum when false, the signal's dValue when
        /// true, in which case GlobalVariable, AuxID and DataPos are also zeroed. An exception is
        /// logged and swallowed, leaving the builder partly filled with no signal to the caller.
        /// </summary>
        public static void CopyMsgSigParam(ref DBCItem.Builder dbcBuild, DBCMessage msg, DBCSignal sig, bool bWrite = false)
        {
            try
            {
                //数据类型的参数才能描述信号
                dbcBuild.MessageID = msg.nMessage_Id;
                dbcBuild.MsgName = msg.Name;
                dbcBuild.MsgComment = msg.MsgComment;
                dbcBuild.MessageType = (uint)msg.nFrame;

                // ListBinData, ListResHead and ListResTail are each copied into immutable
                // ByteStrings, so later changes to those lists do not reach the built item.
                dbcBuild.BinaryParam = ByteString.CopyFrom(msg.ListBinData.ToArray());

                dbcBuild.ResHead = ByteString.CopyFrom(msg.ListResHead.ToArray());
                dbcBuild.ResTail = ByteString.CopyFrom(msg.ListResTail.ToArray());
                dbcBuild.Baud = msg.ResLen;

                dbcBuild.Scale = sig.dFactor;
                dbcBuild.Offset = sig.dOffset;
                dbcBuild.StartPos = sig.iStartBit;
                dbcBuild.Length = sig.iLength;
                dbcBuild.MaxValue = sig.dMaxinum;
                if (!bWrite)
                {
                    dbcBuild.MinValue = sig.dMininum;
                }
                else
                {
                    dbcBuild.MinValue = sig.dValue;
                    dbcBuild.GlobalVariable = 0;
                    dbcBuild.AuxID = 0;
                    dbcBuild.DataPos = 0;
                }

                dbcBuild.IsSigned = sig.IsSigned;
                dbcBuild.ByteFormat = (uint)(sig.Order);

                dbcBuild.SignalComment = sig.strComment;
                dbcBuild.Unit = sig.Unit;
                dbcBuild.SignalName = sig.strName;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Turns a list of bit indices into a bitmask, least significant bit first within each
        /// byte, so byte j covers indices 8j to 8j + 7. For indices {0, 3, 9} the maximum is 9, so
        /// two bytes are built: 0x09 (bits 0 and 3) and 0x02 (bit 1 of the second byte).
        /// </summary>
        public static bool GetDbcParamArray(List<int> listIndex, ref List<byte> listData)
        {
            try
            {
                Dictionary<int, byte> dicData = new Dictionary<int, byte>();
                int j = 0;
                // An empty list makes Max throw, which the catch turns into false with listData
                // untouched; duplicate indices only set the same bit again.
                int n = listIndex.Max();
                for (int i = 0; i <= n; i++)
                {
                    if (i > 0 && (i % 8 == 0))
                    {
                        j++;
                    }
                    if (!dicData.ContainsKey(j))
                    {
                        dicData[j] = 0;
                    }
                    if (listIndex.Contains(i))
                    {
                        // i - j * 8 is the bit position inside byte j; index 9 has j = 1 and sets
                        // bit 1.
                        dicData[j] |= (byte)(1 << (i - j * 8));
                    }
                }
                listData = dicData.Values.ToList();

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }
        #endregion 打包CAN解析>>>>>>>>>>>>>>>>>
    }
}
