/*
 * Starts a test on a device's channels: barcodes are grouped, each barcode is resolved to a
 * channel and filtered by work state and lock, and the stored steps are encoded into a start
 * command built for the device type. SendStartStep splits a barcode list that mixes devices by
 * DevID. SendSingleDevStartStep either groups cabinet channels by unit, with one command per unit,
 * or collects all channels of a temperature-box device into a single command. Each SendStartNN
 * method fills its command the same way: it copies identity from the first channel, encodes the
 * steps, records parallel groups and the barcode map, then hands the command to SaveCmd. Any
 * failure returns before SaveCmd, so nothing is stored for that unit or device.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;

using BTSCS;
using Common;
using Newtonsoft.Json;
using System.Linq;
using System.Runtime.InteropServices;

namespace Network
{ 
    public partial class Client : OnLineEx
    {
        /// <summary>
        /// 步骤编码后发送启动测试命令
        /// </summary>
        public void SendStartStep(DevType.type devType, UInt16 sDevID, Common.Step step, List<Common.BarcodeDefine> listBarcode, List<Common.StepDefine> stepList = null, object parent = null)
        {
            // An Unknown type means the caller does not know the device, so the device is read
            // from the barcodes themselves instead of from devType and sDevID.
            if (devType == Common.DevType.type.Unknown)
            {
                //根据条码数组中的DevID 将条码数组拆分成二维数组，前提是通过协议传输过来的条码信息必须有设备类型。
                var groupTables = from table in listBarcode
                                  group table by table.DevID into newTable
                                  select newTable;
                // The query runs when it is enumerated here, and yields one group per distinct
                // DevID in first-seen order. An empty barcode list yields no groups, so nothing is
                // started and nothing is logged.
                foreach (var item in groupTables){
                    List<Common.BarcodeDefine> devBarcodeList = item.ToList();
                    // Each DevID group is started on its own, with the type and ID of the group's
                    // first barcode. Only the group's barcodes are passed, so later unit grouping
                    // and channel lookup see just this device's barcodes.
                    SendSingleDevStartStep((Common.DevType.type)devBarcodeList[0].DevType, devBarcodeList[0].DevID, step, devBarcodeList, stepList, parent);
                }
            }
            else
            {
                // With a known type, every barcode is assumed to belong to sDevID, and the list is
                // passed through without being grouped by device.
                SendSingleDevStartStep(devType, sDevID, step, listBarcode, stepList, parent);
            }
        }

        /// <summary>
        /// Resolves each barcode to a channel and skips channels that are missing, not in a
        /// startable work state, or locked. The rejected ones are logged and the rest still start.
        /// The device type chooses between a per-unit path and a single-command path for the whole
        /// device.
        /// </summary>
        private void SendSingleDevStartStep(DevType.type devType, UInt16 sDevID, Common.Step step, List<Common.BarcodeDefine> listBarcode, List<Common.StepDefine> stepList = null, object parent = null)
        {
            LogHit("整柜启动");
            // This compares the enum by its order: every type that sorts before LXC takes the
            // cabinet path, and LXC and everything after it take the temperature-box path.
            if (devType < Common.DevType.type.LXC)
            {
                //2016-3-28
                //将整个柜子的通道分组，分别分成台体相同的小组，分别启动
                List<List<BarcodeDefine>> barcodeDefinesList = new List<List<BarcodeDefine>>();
                // Channels are grouped by UnitID so that each unit gets its own start command. For
                // example, barcodes on units 1, 1 and 2 give two groups of two and one.
                var groupTables = from table in listBarcode
                                  group table by table.UnitID into newTable
                                  select newTable;
                foreach (var item in groupTables)
                {
                    barcodeDefinesList.Add(item.ToList());
                }

                // Each unit is handled on its own: a unit whose channels are all rejected is
                // skipped, and the other units still start.
                foreach (var listUnitBarcode in barcodeDefinesList)
                {
                    //计算通道数组
                    List<Common.Channel> listChl = new List<Common.Channel>();
                    foreach (Common.BarcodeDefine barcode in listUnitBarcode)
                    {
                        // The lookup uses the device passed in, not the barcode's own DevID, so
                        // every barcode is taken to belong to sDevID.
                        Common.Channel chl = LookForChl(devType, sDevID, barcode.UnitID, barcode.ChlID);
                        if (chl != null)
                        {
                            // The work state is checked before the lock, so a channel that fails
                            // both logs only the work-state message.
                            if (!Common.WorkType.AllowStart(chl.WorkTypee))
                            {
                                LogErr(string.Format("通道{0}工作状态为:[{1}],不允许启动", chl.ToString(),
                                    Common.WorkType.Text(chl.WorkTypee)));
                                continue;
                            }
                            if (chl.Locked)
                            {
                                LogErr(string.Format("通道{0}被锁定，不允许启动", chl.ToString()));
                                continue;
                            }
                            listChl.Add(chl);
                        }
                        else
                        {
                            LogErr(string.Format("通道{0}-{1}-{2}-{3}", devType, sDevID, barcode.UnitID, barcode.ChlID));
                        }
                    }

                    // Each unit clears the shared step's encode buffers before its own encoding.
                    // The clear runs even when no channel is left, and it needs step to be
                    // non-null.
                    foreach (var item in step.ListStep)
                    {
                        item.ListEncodeCndBuf.Clear();
                    }
                    //发送启动命令
                    if (listChl.Count > 0)
                    {
                        // The command type is chosen from the first accepted channel's DevType,
                        // not from the devType parameter, so a unit is taken to hold one hardware
                        // type.
                        if (listChl[0].DevType == Common.DevType.type.BTS8H200A)
                        {//CmdStart76
                            // Each branch builds a different command class, and only the 80 and 81
                            // commands also receive parent.
                            SendStart76(listChl, step, listUnitBarcode);
                        }
                        else if (listChl[0].DevType == Common.DevType.type.BTS8H200AS)
                        {//CmdStart78
                            SendStart78(listChl, step, listUnitBarcode);
                        }
                        else if (listChl[0].DevType == Common.DevType.type.BTS5V200A)
                        {
                            SendStart79(listChl, step, listUnitBarcode);
                        }
                        else if (listChl[0].DevType == Common.DevType.type.BTS5V200A2)
                        {
                            SendStart80(listChl, step, listUnitBarcode, parent);
                        }
                        else if (listChl[0].DevType == Common.DevType.type.BTS4000_1CH)
                        {
                            SendStart81(listChl, step, listUnitBarcode, parent);
                        }
                        else
                        {
                            LogErr(string.Format("暂不支持设备类型{0}", listChl[0].DevType));
                        }
                    }
                }
            }
            else //高低温箱识别码，一对一
            {
                //计算通道数组
                List<Common.Channel> listChl = new List<Common.Channel>();
                // Unlike the cabinet path, there is no grouping by unit here, so every accepted
                // channel of the device goes into one command.
                foreach (Common.BarcodeDefine barcode in listBarcode)
                {
                    Common.Channel chl = LookForChl(devType, sDevID, barcode.UnitID, barcode.ChlID);
                    if (chl != null)
                    {
                        if (!Common.WorkType.AllowStart(chl.WorkTypee))
                        {
                            LogErr(string.Format("通道{0}工作状态为:[{1}],不允许启动", chl.ToString(), Common.WorkType.Text(chl.WorkTypee)));
                            continue;
                        }
                        if (chl.Locked)
                        {
                            LogErr(string.Format("通道{0}被锁定，不允许启动", chl.ToString()));
                            continue;
                        }
                        listChl.Add(chl);
                    }
                    else
                    {
                        LogErr(string.Format("通道{0}-{1}-{2}-{3}不存在", devType, sDevID, barcode.UnitID, barcode.ChlID));
                    }
                }

                //发送启动命令
                if (listChl.Count > 0)
                {
                    // Only this path guards against a null step before clearing. The clear runs
                    // only when at least one channel was accepted.
                    if (step != null)
                    {
                        foreach (var item in step.ListStep)
                        {
                            item.ListEncodeCndBuf.Clear();
                        }
                    }
                    // The dispatch uses the devType parameter, while the unsupported-type message
                    // reports the first channel's DevType.
                    if (devType == Common.DevType.type.BTSDC4)
                    {//CmdStart82
                        SendStart82(listChl, step, listBarcode, stepList, parent);
                    }
                    else if (devType == Common.DevType.type.BTSEIS8)
                    {
                        SendStart85(listChl, step, listBarcode, stepList, parent);
                    }
                    else
                    {
                        LogErr(string.Format("暂不支持设备类型{0}", listChl[0].DevType));
                    }
                }
                else
                {
                    LogErr("启动的通道个数为0");
                }
            }
        }

        /// <summary>
        /// 发送启动测试命令
        /// </summary>
        private void SendStart76(List<Common.Channel> listChl, Common.Step step, List<Common.BarcodeDefine> listBarcode)
        {
            // GetStartChl turns the channel list into a single 64-bit start-channel value. A
            // result of 0 ends the method without a log line here, so no command is saved.
            UInt64 lStartChlID = GetStartChl(listChl, true);
            if (lStartChlID == 0)
            {
                return;
            }

            // The device is needed because SetStep encodes the steps against that device's
            // configuration.
            Device dev = LookForDev(listChl[0].DevType, listChl[0].DevID);
            if (dev == null)
            {
                LogErr(string.Format("SendStart76 查找设备{0}-{1}失败", listChl[0].DevType, listChl[0].DevID));
                return;
            }

            // A fresh GUID is made for each command. It is stored as 16 bytes and printed in hex
            // in the log line below.
            Guid guid = Guid.NewGuid();
            CmdStart76 cmd = new CmdStart76(this);
            // DevType and DevID are narrowed to byte for the packet, and UnitID and the current
            // range come from the first channel only.
            cmd.DevType = (byte)listChl[0].DevType;
            cmd.DevID = (byte)listChl[0].DevID;
            cmd.UnitID = listChl[0].UnitID;
            cmd.ChannelID = lStartChlID;
            cmd.Guid = guid.ToByteArray();
            cmd.CurrRange = (int)listChl[0].ChgCurrRange;

            // On an encode failure, the parent is told with EncodeStepFailed and the command's
            // ErrCode. Returning here means no command is saved for this unit.
            if (!cmd.SetStep(step, dev))
            {
                LogErr(string.Format("设备{0}-{1} 设置工步数据包失败", listChl[0].DevType, listChl[0].DevID));
                SendMsgToParent(this, NetEvent.type.EncodeStepFailed,
                    (byte)listChl[0].DevType, listChl[0].DevID, 0, cmd.ErrCode, null, null);
                return;
            }
            cmd.ListBarcode = listBarcode;
            cmd.StepFileName = step.StepFileName;
            cmd.TestName = step.TestName;

            cmd.ListChl = listChl;
            cmd.SN = step.SN;
            // Each channel with parallel partners adds one group, with the channel first and then
            // its partners. For example, channel 1 with partners 2 and 3 gives [1, 2, 3], and a
            // channel with no partners adds nothing.
            foreach (Common.Channel chl in listChl)
            {
                if (chl.ParallChls.Count > 0)
                {
                    List<Common.Channel> listChannel = new List<Common.Channel>();
                    listChannel.Add(chl);
                    listChannel.AddRange(chl.ParallChls);
                    cmd.ListParalChl.Add(listChannel);
                }
            }
            // SetBarcodeCmd is called only after ListBarcode, ListChl, ListParalChl and ListMap
            // have all been set on the command.
            cmd.ListMap = GetStartMap(listChl);
            cmd.SetBarcodeCmd();
            LogHit(string.Format("发送启动测试命令，{0}-{1}-{2}-0x{3:X}, 起始工步号:{4},GUID:{5}",
                listChl[0].DevType, listChl[0].DevID,
                listChl[0].UnitID, lStartChlID, step.StartStepID, Common.StrChg.BufToStr16(cmd.Guid, false)));

            // The command is stored under the first channel's device type and ID, and sending is
            // left to the code behind SaveCmd.
            SaveCmd(listChl[0].DevType, listChl[0].DevID, cmd);
        }

        /// <summary>
        /// 发送启动测试命令到8路200A
        /// </summary>
        private void SendStart78(List<Common.Channel> listChl, Common.Step step, List<Common.BarcodeDefine> listBarcode)
        {
            // The same flow as SendStart76, but it builds a CmdStart78. A start value of 0 stops
            // the method before the device lookup.
            UInt64 lStartChlID = GetStartChl(listChl, true);
            if (lStartChlID == 0)
            {
                return;
            }

            Device dev = LookForDev(listChl[0].DevType, listChl[0].DevID);
            if (dev == null)
            {
                LogErr(string.Format("SendStart78 查找设备{0}-{1}失败", listChl[0].DevType, listChl[0].DevID));
                return;
            }

            Guid guid = Guid.NewGuid();
            CmdStart78 cmd = new CmdStart78(this);
            cmd.DevType = (byte)listChl[0].DevType;
            cmd.DevID = (byte)listChl[0].DevID;
            cmd.UnitID = listChl[0].UnitID;
            cmd.ChannelID = lStartChlID;
            cmd.Guid = guid.ToByteArray();
            cmd.CurrRange = (int)listChl[0].ChgCurrRange;

            // A failed encode reports EncodeStepFailed to the parent and saves nothing for this
            // unit.
            if (!cmd.SetStep(step, dev))
            {
                LogErr(string.Format("设备{0}-{1} 设置工步数据包失败", listChl[0].DevType, listChl[0].DevID));
                SendMsgToParent(this, NetEvent.type.EncodeStepFailed,
                    (byte)listChl[0].DevType, listChl[0].DevID, 0, cmd.ErrCode, null, null);
                return;
            }
            cmd.ListBarcode = listBarcode;
            cmd.StepFileName = step.StepFileName;
            cmd.TestName = step.TestName;
            cmd.ListChl = listChl;
            cmd.SN = step.SN;
            foreach (Common.Channel chl in listChl)
            {
                if (chl.ParallChls.Count > 0)
                {
                    List<Common.Channel> listChannel = new List<Common.Channel>();
                    listChannel.Add(chl);
                    listChannel.AddRange(chl.ParallChls);
                    cmd.ListParalChl.Add(listChannel);
                }
            }
            cmd.ListMap = GetStartMap(listChl);
            cmd.SetBarcodeCmd();
            LogHit(string.Format("发送启动测试命令，{0}-{1}-{2}-0x{3:X}, 起始工步号:{4},GUID:{5}",
                listChl[0].DevType, listChl[0].DevID,
                listChl[0].UnitID, lStartChlID, step.StartStepID, Common.StrChg.BufToStr16(cmd.Guid, false)));

            SaveCmd(listChl[0].DevType, listChl[0].DevID, cmd);
        }

        /// <summary>
        /// The same sequence as SendStart76, using CmdStart79 for BTS5V200A channels.
        /// </summary>
        private void SendStart79(List<Common.Channel> listChl, Common.Step step, List<Common.BarcodeDefine> listBarcode)
        {
            UInt64 lStartChlID = GetStartChl(listChl, true);
            if (lStartChlID == 0)
            {
                return;
            }

            Device dev = LookForDev(listChl[0].DevType, listChl[0].DevID);
            if (dev == null)
            {
                LogErr(string.Format("SendStart79 查找设备{0}-{1}失败", listChl[0].DevType, listChl[0].DevID));
                return;
            }

            Guid guid = Guid.NewGuid();
            CmdStart79 cmd = new CmdStart79(this);
            cmd.DevType = (byte)listChl[0].DevType;
            cmd.DevID = (byte)listChl[0].DevID;
            cmd.UnitID = listChl[0].UnitID;
            cmd.ChannelID = lStartChlID;
            cmd.Guid = guid.ToByteArray();
            cmd.CurrRange = (int)listChl[0].ChgCurrRange;

            // The parent is told on a failed encode, and the method returns before any barcode or
            // channel data is attached.
            if (!cmd.SetStep(step, dev))
            {
                LogErr(string.Format("设备{0}-{1} 设置工步数据包失败", listChl[0].DevType, listChl[0].DevID));
                SendMsgToParent(this, NetEvent.type.EncodeStepFailed,
                    (byte)listChl[0].DevType, listChl[0].DevID, 0, cmd.ErrCode, null, null);
                return;
            }
            cmd.ListBarcode = listBarcode;
            cmd.StepFileName = step.StepFileName;
            cmd.TestName = step.TestName;
            cmd.ListChl = listChl;
            cmd.SN = step.SN;
            foreach (Common.Channel chl in listChl)
            {
                if (chl.ParallChls.Count > 0)
                {
                    List<Common.Channel> listChannel = new List<Common.Channel>();
                    listChannel.Add(chl);
                    listChannel.AddRange(chl.ParallChls);
                    cmd.ListParalChl.Add(listChannel);
                }
            }
            cmd.ListMap = GetStartMap(listChl);
            cmd.SetBarcodeCmd();
            LogHit(string.Format("发送启动测试命令，{0}-{1}-{2}-0x{3:X}, 起始工步号:{4},GUID:{5}",
                listChl[0].DevType, listChl[0].DevID,
                listChl[0].UnitID, lStartChlID, step.StartStepID, Common.StrChg.BufToStr16(cmd.Guid, false)));

            SaveCmd(listChl[0].DevType, listChl[0].DevID, cmd);
        }

        /// <summary>
        /// The same as SendStart79, except that the command also carries the parent object passed
        /// down from SendStartStep.
        /// </summary>
        private void SendStart80(List<Common.Channel> listChl, Common.Step step, List<Common.BarcodeDefine> listBarcode, object parent = null)
        {
            UInt64 lStartChlID = GetStartChl(listChl, true);
            if (lStartChlID == 0)
            {
                return;
            }

            Device dev = LookForDev(listChl[0].DevType, listChl[0].DevID);
            if (dev == null)
            {
                LogErr(string.Format("SendStart80 查找设备{0}-{1}失败", listChl[0].DevType, listChl[0].DevID));
                return;
            }

            Guid guid = Guid.NewGuid();
            CmdStart80 cmd = new CmdStart80(this);
            // Parent is set before SetStep, so it is already on the command whenever the command
            // uses it from this point on.
            cmd.Parent = parent;
            cmd.DevType = (byte)listChl[0].DevType;
            cmd.DevID = (byte)listChl[0].DevID;
            cmd.UnitID = listChl[0].UnitID;
            cmd.ChannelID = lStartChlID;
            cmd.Guid = guid.ToByteArray();
            cmd.CurrRange = (int)listChl[0].ChgCurrRange;

            if (!cmd.SetStep(step, dev))
            {
                LogErr(string.Format("设备{0}-{1} 设置工步数据包失败", listChl[0].DevType, listChl[0].DevID));
                SendMsgToParent(this, NetEvent.type.EncodeStepFailed,
                    (byte)listChl[0].DevType, listChl[0].DevID, 0, cmd.ErrCode, null, null);
                return;
            }
            cmd.ListBarcode = listBarcode;
            cmd.StepFileName = step.StepFileName;
            cmd.TestName = step.TestName;
            cmd.ListChl = listChl;
            cmd.SN = step.SN;
            foreach (Common.Channel chl in listChl)
            {
                if (chl.ParallChls.Count > 0)
                {
                    List<Common.Channel> listChannel = new List<Common.Channel>();
                    listChannel.Add(chl);
                    listChannel.AddRange(chl.ParallChls);
                    cmd.ListParalChl.Add(listChannel);
                }
            }

            cmd.ListMap = GetStartMap(listChl);
            cmd.SetBarcodeCmd();
            LogHit(string.Format("发送启动测试命令，{0}-{1}-{2}-0x{3:X}, 起始工步号:{4},GUID:{5}",
                listChl[0].DevType, listChl[0].DevID,
                listChl[0].UnitID, lStartChlID, step.StartStepID, Common.StrChg.BufToStr16(cmd.Guid, false)));

            SaveCmd(listChl[0].DevType, listChl[0].DevID, cmd);
        }

        /// <summary>
        /// The same as SendStart80, but it builds a CmdStart81 for BTS4000_1CH channels and also
        /// passes the parent object along.
        /// </summary>
        private void SendStart81(List<Common.Channel> listChl, Common.Step step, List<Common.BarcodeDefine> listBarcode, object parent = null)
        {
            UInt64 lStartChlID = GetStartChl(listChl, true);
            if (lStartChlID == 0)
            {
                return;
            }

            Device dev = LookForDev(listChl[0].DevType, listChl[0].DevID);
            if (dev == null)
            {
                LogErr(string.Format("SendStart81 查找设备{0}-{1}失败", listChl[0].DevType, listChl[0].DevID));
                return;
            }

            Guid guid = Guid.NewGuid();
            CmdStart81 cmd = new CmdStart81(this);
            cmd.Parent = parent;
            cmd.DevType = (byte)listChl[0].DevType;
            cmd.DevID = (byte)listChl[0].DevID;
            cmd.UnitID = listChl[0].UnitID;
            cmd.ChannelID = lStartChlID;
            cmd.Guid = guid.ToByteArray();
            cmd.CurrRange = (int)listChl[0].ChgCurrRange;

            // On failure the parent is told with EncodeStepFailed, and the method returns without
            // calling SaveCmd.
            if (!cmd.SetStep(step, dev))
            {
                LogErr(string.Format("设备{0}-{1} 设置工步数据包失败", listChl[0].DevType, listChl[0].DevID));
                SendMsgToParent(this, NetEvent.type.EncodeStepFailed,
                    (byte)listChl[0].DevType, listChl[0].DevID, 0, cmd.ErrCode, null, null);
                return;
            }
            cmd.ListBarcode = listBarcode;
            cmd.StepFileName = step.StepFileName;
            cmd.TestName = step.TestName;
            cmd.ListChl = listChl;
            cmd.SN = step.SN;
            foreach (Common.Channel chl in listChl)
            {
                if (chl.ParallChls.Count > 0)
                {
                    List<Common.Channel> listChannel = new List<Common.Channel>();
                    listChannel.Add(chl);
                    listChannel.AddRange(chl.ParallChls);
                    cmd.ListParalChl.Add(listChannel);
                }
            }

            cmd.ListMap = GetStartMap(listChl);
            cmd.SetBarcodeCmd();
            LogHit(string.Format("发送启动测试命令，{0}-{1}-{2}-0x{3:X}, 起始工步号:{4},GUID:{5}",
                listChl[0].DevType, listChl[0].DevID,
                listChl[0].UnitID, lStartChlID, step.StartStepID, Common.StrChg.BufToStr16(cmd.Guid, false)));

            SaveCmd(listChl[0].DevType, listChl[0].DevID, cmd);
        }

        /// <summary>
        /// 发送启动测试命令到高低温控箱
        /// </summary>
        private void SendStart82(List<Common.Channel> listChl, Common.Step step, List<BarcodeDefine> listBarcode, List<Common.StepDefine> stepList = null, object parent = null)
        {
            // Simple mode is on whenever a per-channel step list is supplied. Each channel then
            // takes its own steps from stepList instead of the shared step.
            bool bSimple = stepList == null ? false : true;

            // Unlike the 76–81 commands, one CmdStart82 covers every unit, and each unit adds its
            // own StartChl entry.
            List<List<Common.Channel>> chlList = SplitByUnit(listChl);
            if (chlList.Count <= 0)
            {
                Common.LogFile.LogErr("启动的通道个数为0");
                return;
            }
            CmdStart82 cmd = new CmdStart82(this);
            cmd.Parent = parent;

            foreach (var item in chlList)
            {
                BTSCS.PacketSendStep80.StartChl startChl = new BTSCS.PacketSendStep80.StartChl();
                startChl.btUnitID = item[0].UnitID;
                // The 64-bit start value is cast to uint, which keeps only its low 32 bits. A unit
                // whose value is 0 is still added, because this path does not filter out zero.
                startChl.nChlID = (uint)GetStartChl(item, true);
                cmd.ListStartChl.Add(startChl);
            }

            // The device lookup comes after the start-channel list is built. A failed lookup
            // returns before anything is saved.
            Device dev = LookForDev(listChl[0].DevType, listChl[0].DevID);
            if (dev == null)
            {
                LogErr(string.Format("SendStart82 查找设备{0}-{1}失败", listChl[0].DevType, listChl[0].DevID));
                return;
            }

            //查找条码映射表
            bool is10000accuracy = listChl[0].Is10000Accuracy;
            List<Common.TempBoxMapItem> listMap = new List<Common.TempBoxMapItem>();
            foreach (Common.Channel chl in listChl)
            {
                // Channels with no entry in the device's temperature-box map are skipped without a
                // log line.
                Common.TempBoxMapItem map = dev.TempMap.LookForChl(chl.UnitID, chl.ChlID);
                if (map != null)
                {
                    listMap.Add(map);
                }
            }

            //条码映射表分组
            if (listMap.Count > 0)
            {
                // Map entries are grouped by Key into nested lists. If no channel had an entry,
                // ListTempBoxMap is not assigned here and keeps whatever value the command already
                // had.
                var groupTables = from table in listMap
                                  group table by table.Key into newTable
                                  select newTable;
                List<List<Common.TempBoxMapItem>> listListMap = new List<List<TempBoxMapItem>>();
                foreach (var item in groupTables)
                {
                    listListMap.Add(item.ToList());
                }
                cmd.ListTempBoxMap = listListMap;
            }

            Guid guid = Guid.NewGuid();
            cmd.DevType = (byte)listChl[0].DevType;
            cmd.DevID = (byte)listChl[0].DevID;
            cmd.UnitID = listChl[0].UnitID;
            // ChannelID is 0 because the start channels travel per unit in ListStartChl.
            cmd.ChannelID = 0;
            cmd.Guid = guid.ToByteArray();
            cmd.CurrRange = (int)listChl[0].ChgCurrRange;

            // step is read even in simple mode, for the file name, the test name, SMBus/DBC setup
            // and the log line, so it must not be null here.
            cmd.ListBarcode = listBarcode;
            cmd.StepFileName = step.StepFileName;
            cmd.TestName = step.TestName;

            if (!bSimple)
            {
                // The first channel's accuracy flag is copied into every step limit before
                // SetStep, so the encoding sees it.
                foreach (var item in step.ListStep)
                {
                    item.Limit.Is10000Accuracy = is10000accuracy;
                }

                if (!cmd.SetStep(step, dev))
                {
                    LogErr(string.Format("设备{0}-{1} 设置工步数据包失败", listChl[0].DevType, listChl[0].DevID));
                    SendMsgToParent(this, NetEvent.type.EncodeStepFailed,
                        (byte)listChl[0].DevType, listChl[0].DevID, 0, cmd.ErrCode, null, null);
                    return;
                }
                cmd.SN = step.SN;

            }
            else
            {
                // oldItem holds the step set of the first channel that matched. Its encoded
                // results are copied onto each later channel before that channel is encoded.
                Common.Step oldItem = null;
                foreach (var item in chlList)
                {
                    foreach (var chl in item)
                    {
                        // The key joins the unit's first channel DevID with this channel's unit
                        // and channel, for example DevID 3, unit 1, channel 5 gives "3-1-5". A
                        // channel with no matching entry returns -1 and is skipped without a log
                        // line.
                        string keyChl = string.Format("{0}-{1}-{2}", item[0].DevID, chl.UnitID, chl.ChlID);
                        int index = Common.StepDefine.CheckIfChlExist(stepList, keyChl);
                        if (index != -1)
                        {
                            foreach (var j in stepList[index].ChlStep.ListStep)
                            {
                                j.Limit.Is10000Accuracy = is10000accuracy;
                            }

                            //2016-8-12 整柜编码后有时不更新的问题
                            if (oldItem != null)
                            {
                                // Only indices present in both step sets are copied. For example,
                                // if the first channel has 10 steps and this one has 8, steps 0 to
                                // 7 receive the buffers.
                                for (int i = 0; i < Math.Min(oldItem.ListStep.Count, stepList[index].ChlStep.ListStep.Count); i++)
                                {
                                    // AddRange appends to this step's existing buffer and does not
                                    // replace it. The next loop copies the first five entries of
                                    // AllEncodeCndMap by index.
                                    stepList[index].ChlStep.ListStep[i].ListEncodeCndBuf.AddRange(oldItem.ListStep[i].ListEncodeCndBuf);
                                    for (int j = 0; j < 5; j++)
                                    {
                                        stepList[index].ChlStep.ListStep[i].AllEncodeCndMap[j] = oldItem.ListStep[i].AllEncodeCndMap[j];
                                    }
                                }
                            }


                            // Each matched channel's own step set is encoded against the device,
                            // and the result of this call is not checked.
                            cmd.SetChlStep(stepList[index].ChlStep, chl, dev);
                            if (oldItem == null)
                            {
                                // The step-count setting is applied once, right after the first
                                // channel is encoded. If it fails, EncodeStepFailed is reported
                                // and nothing is saved.
                                oldItem = stepList[index].ChlStep;

                                //2016-8-8 通道工步总个数根据配置文件重写
                                if (!cmd.SetStepDefSetting())
                                {
                                    Common.LogFile.LogErr("设置工步数据包失败");
                                    SendMsgToParent(this, NetEvent.type.EncodeStepFailed,
                                        (byte)listChl[0].DevType, listChl[0].DevID, 0, cmd.ErrCode, null, null);
                                    return;
                                }
                                
                            }
                        }
                    }
                }
                // The serial number comes from the first entry of stepList, even if that entry
                // matched no started channel.
                cmd.SN = stepList[0].ChlStep.SN;
            }

            cmd.ListChl = listChl;
            //每个启动通道的并联通道保存到命令
            //查不到遍历所有通道，导致某个通道无法正常结束。
            foreach (Common.Channel chl in listChl)
            {
                // Each channel with partners adds one group to ListParalChl, with the channel
                // first and then its partners.
                if (chl.ParallChls.Count > 0)
                {
                    List<Common.Channel> listChannel = new List<Common.Channel>();
                    listChannel.Add(chl);
                    listChannel.AddRange(chl.ParallChls);
                    cmd.ListParalChl.Add(listChannel);
                }
            }

            // The barcode map and the barcode command are set after the step encoding, matching
            // the order used by the other start methods.
            cmd.ListMap = GetStartMap(listChl);
            cmd.SetBarcodeCmd();

            // The virtual auxiliary setup for the started channels runs after the command is fully
            // built and before SaveCmd.
            InitListChlVirtualAux(listChl);

            //2016 - 3 - 21设置通道SMBUS和DBC
            cmd.SetSmbusAndDBC(step);

            // The log line leaves out the unit and start channel, because one command here can
            // cover several units.
            LogHit(string.Format("发送启动测试命令，{0}-{1}, 起始工步号:{2},GUID:{3}",
                listChl[0].DevType, listChl[0].DevID, step.StartStepID, Common.StrChg.BufToStr16(cmd.Guid, false)));

            // The command is stored once under the first channel's device, for all units at the
            // same time.
            SaveCmd(listChl[0].DevType, listChl[0].DevID, cmd);
        }
    }
}
