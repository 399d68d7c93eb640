/*
 * Prepares and sends the packets that start a test on a device channel in the 80 protocol form.
 * SetStep must run first. It stores the step plan in _step and splits the encoded steps into
 * packets in _listStepCmd. It then queues condition and expression GUID files in _listCndFile and
 * SIM table files in _listSimFile. SendGuidFile and SendSimFile each send the one queued packet at
 * _cndFileIndex or _simFileIndex, and move to the next progress stage once that list is used up.
 * SendStart, SendModify and SendContinue each build and send one command packet from _step and the
 * channel fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BTSCS;
using Common;

namespace Network
{
    using Step = Common.Step;
    using StepType = Common.StepType;
    /// <summary>
    /// Extends CmdStart79 with a start-channel list for DevType 24 and above, queues of GUID and
    /// SIM file packets, and a step encoder that splits the plan into packets.
    /// </summary>
    public class CmdStart80 : CmdStart79
    {
        /// <summary>
        /// Channels to start. Only read when DevType is 24 or above, by SendStart and by
        /// SetSingleSimFile.
        /// </summary>
        public List<PacketSendStep80.StartChl> ListStartChl
        {
            get { return _listStartChl; }
            set { _listStartChl = value; }
        }

        private List<PacketSendStep80.StartChl> _listStartChl = new List<PacketSendStep80.StartChl>();

        /// <summary>
        /// Packets for condition and expression GUID files, three per file, sent in list order by
        /// SendGuidFile.
        /// </summary>
        protected List<PacketSendZwjFile> _listCndFile = new List<PacketSendZwjFile>();
        /// <summary>
        /// SIM table packets, sent in list order by SendSimFile. Each table adds a start packet, a
        /// name packet, its data packets and an end packet.
        /// </summary>
        protected List<PacketSendSimFile> _listSimFile = new List<PacketSendSimFile>();

        public CmdStart80(OnLineInterface netWork)
            : base(netWork)
        {
        }

        /// <summary>
        /// 设置文件
        /// </summary>
        /// <param name="fileType"></param>
        /// <param name="guid"></param>
        /// <param name="value"></param>
        protected void SetSingleGuidFile(PacketSendZwjFile.FileType fileType, byte []guid, byte []value)
        {
            // Each file becomes three packets that share the GUID. Data index 1 carries the
            // 200-byte head, Data index 2 carries the whole value, and End, also index 2, carries
            // the checksum.
            var write = new PacketSendZwjFile();
            write.DevType = DevType;
            write.DevID = DevID;
            write.UnitID = UnitID;
            write.Guid = guid;
            write.FileTypee = fileType;
            write.CmdTypee = PacketSendZwjFile.CmdType.Data;
            write.Index = 1;
            var head = new List<byte>();
            SetGuidFileHead(head, fileType);
            write.FileData = head.ToArray();
            _listCndFile.Add(write);

            write = new PacketSendZwjFile();
            write.DevType = DevType;
            write.DevID = DevID;
            write.UnitID = UnitID;
            write.Guid = guid;
            write.FileTypee = fileType;
            write.CmdTypee = PacketSendZwjFile.CmdType.Data;
            write.Index = 2;
            write.FileData = value;
            _listCndFile.Add(write);

            write = new PacketSendZwjFile();
            write.DevType = DevType;
            write.DevID = DevID;
            write.UnitID = UnitID;
            write.Guid = guid;
            write.FileTypee = fileType;
            write.CmdTypee = PacketSendZwjFile.CmdType.End;
            write.Index = 2;

            // The End packet holds the Crc32 result over value, from offset 0, as the bytes
            // BitConverter gives for it, so in the machine's byte order.
            var crc32 = new Crc32();
            crc32.CalcCrc32(value, 0);
            write.FileData = BitConverter.GetBytes(crc32.Get());
            _listCndFile.Add(write);
        }

        /// <summary>
        /// Head layout is byte 1, the file type byte, byte 1, UnitID, then ChannelID as a uint.
        /// Zero bytes are appended until the list holds 200; a longer head is not cut. Subclasses
        /// may override the layout.
        /// </summary>
        protected virtual void SetGuidFileHead(List<byte> listBuf, PacketSendZwjFile.FileType fileType)
        {
            EncodeDecodeBase.EncodeValue(listBuf, (byte)1);
            EncodeDecodeBase.EncodeValue(listBuf, (byte)fileType);
            EncodeDecodeBase.EncodeValue(listBuf, (byte)1);
            EncodeDecodeBase.EncodeValue(listBuf, UnitID);
            EncodeDecodeBase.EncodeValue(listBuf, (uint)ChannelID, false);
            while (listBuf.Count < 200)
            {
                listBuf.Add(0);
            }
        }

        /// <summary>
        /// 设置条件文件
        /// </summary>
        protected void SetCndFile()
        {
            // Resets the send position so SendGuidFile starts from the first queued packet.
            _cndFileIndex = 0;

            foreach (var stepInfo in _step.ListStep)
            {
                foreach (var limit in stepInfo.Limit.DicConditionBuf)
                {
                    LogFile.LogDebug(string.Format("工步{0}添加合并如果文件:{1}", stepInfo.StepID, limit.Key));
                    // Each dictionary key must be GUID text, since new Guid throws on anything
                    // else. The stored buffer is queued unchanged as a CndFileEx file.
                    SetSingleGuidFile(PacketSendZwjFile.FileType.CndFileEx, new Guid(limit.Key).ToByteArray(), limit.Value);
                }
            }
        }

        /// <summary>
        /// 设置表达式文件
        /// </summary>
        /// <returns></returns>
        protected virtual bool SetExpressionFile()
        {
            // Only expression conditions, and local-variable conditions of set type, get files.
            // The first one that fails stops the scan and returns false; files already queued for
            // earlier conditions stay in the list.
            foreach (var stepItem in _step.ListStep)
            {
                foreach (var condition in stepItem.Limit.ListCondition)
                {
                    if (condition.ConditionType == ConditionStep.type.typeExpression ||
                        (condition.ConditionType == ConditionStep.type.typeLocalVariable && condition.GlobleType == ConditionStep.SetType.TYPE_SET))
                    {
                        if (!SetSingleExpressionFile(condition, stepItem.StepID))
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 设置单个的表达式文件
        /// </summary>
        /// <param name="cnd"></param>
        /// <returns></returns>
        protected bool SetSingleExpressionFile(ConditionStep cnd, int nStepID)
        {
            if (cnd == null)
            {
                LogFile.LogErr("cnd = null");
                return false;
            }

            string strErr = string.Empty;
            // A null result means the compile failed. strErr then holds the message, which is kept
            // in ErrCode for the caller.
            byte[] condBuf = ExpressionFile.Complit(cnd.Expression, ref strErr);            
            if (condBuf == null)
            {
                ErrCode = strErr;
                LogFile.LogErr(strErr);
                return false;
            }
            // Two files are queued under the same condition GUID, six packets in all. The compiled
            // buffer goes first as CndFileBuild, then the encoded form as ftCndFile.
            LogFile.LogDebug(string.Format("设备:{0}-{1} 工步{2}添加表达式GUID文件:{3}", (DevType.type)DevType, DevID, nStepID, StrChg.BufToStr16(cnd.GUID.ToByteArray(), false)));

            //条件文件
            SetSingleGuidFile(PacketSendZwjFile.FileType.CndFileBuild, cnd.GUID.ToByteArray(), condBuf);
            
            //编码文件
            ExpressionStepFile.st_Expression_HeadInfo headInfo;
            byte[] byStr;
            byte[] byExpression;
            ExpressionStepFile.Encode(cnd, out headInfo, out byStr, out byExpression);
            //封装数据
            var list = new List<byte>();
            // The ftCndFile body is the head struct's bytes followed directly by the string bytes
            // and the expression bytes. No length fields are added here.
            list.AddRange(StructChange.StructToBytes(headInfo));
            list.AddRange(byStr);
            list.AddRange(byExpression);

            //封装GUID文件
            SetSingleGuidFile(PacketSendZwjFile.FileType.ftCndFile, cnd.GUID.ToByteArray(), list.ToArray());

            return true;
        }


        /// <summary>
        /// 设置SIM文件
        /// </summary>
        protected void SetSimFile()
        {
            // Resets the send position so SendSimFile starts from the first queued packet. Only
            // RunFuncSimTable steps add SIM files.
            _simFileIndex = 0;

            foreach (var item in _step.ListStep)
            {
                if (item.StepTypee == StepType.type.RunFuncSimTable)
                {
                    SetSingleSimFile(item);
                }
            }
        }

        /// <summary>
        /// 设置单个的SIM文件
        /// </summary>
        /// <param name="stepItem"></param>
        private void SetSingleSimFile(StepItem stepItem)
        {
            // A missing or empty table is logged and skipped; SetStep still returns true.
            if (stepItem.Limit.simStep == null || stepItem.Limit.simStep.ListSimData.Count <= 0)
            {
                LogFile.LogErr(string.Format("设备:{0}-{1} 工步{2}SIM数据为空", (DevType.type)DevType, DevID, stepItem.StepID));
                return;
            }
            var item = stepItem.Limit.simStep;
            //小于一个值是，电压要乘于于1000
            var bV = false;
            // With value unit 1, any point whose fractional part is 0.001 or more switches the
            // whole table to unit 0 and multiplies every value by 1000. For example, 3.25 becomes
            // 3250. Tables of whole values keep unit 1.
            if (item.GetValueUnit() == 1)
            {
                foreach (var simDataItem in item.ListSimData)
                {
                    if ((Math.Abs(simDataItem.ValueData) % 1d) >= 0.001)
                    {
                        bV = true; break;
                    }
                }
            }
            if (bV)
            {
                item.SetValueUnit(0);
            }
            // Scaling changes the step's own data, so the table keeps the new values and units
            // after this call. Any non-zero time unit multiplies times by 1000 before the unit is
            // set to 0.
            foreach (var simDataItem in item.ListSimData)
            {
                if (bV) { simDataItem.ValueData *= 1000; }
                if (item.GetTimeUnit() != 0) { simDataItem.TimeData *= 1000; }

            }
            item.SetTimeUnit(0); //强制为毫秒

            //点编号类型
            byte idType = 1;
            // Point IDs run from 1 to Count. Up to 255 points fit one-byte IDs, 256 to 65535
            // points use two bytes, and larger tables use four.
            if (item.ListSimData.Count < 256)
            {
                idType = 1;
            }
            else if (item.ListSimData.Count < 65536)
            {
                idType = 2;
            }
            else
            {
                idType = 4;
            }

            //计算时间，电压和电流类型
            byte timeType = 2;
            byte valueType = 2;
            // Widths only grow across the points. Time takes 2 bytes up to 32767, 4 above that and
            // 8 above 2147483647; values take 2 or 4 bytes with the same 32767 limit. One large
            // point widens every record.
            foreach (var simDataItem in item.ListSimData)
            {
                if (Math.Abs(simDataItem.TimeData) > 2147483647 && timeType < 8)
                {
                    timeType = 8;
                }
                else if (Math.Abs(simDataItem.TimeData) > 32767 && timeType < 4)
                {
                    timeType = 4;
                }

                if (Math.Abs(simDataItem.ValueData) > 32767 && valueType < 4)
                {
                    valueType = 4;
                }
            }

            //数据到字节流
            List<byte> simBuf = new List<byte>();
            // Each record is ID, time and value in the chosen widths, and records are joined with
            // no separator.
            for (var i = 0; i < item.ListSimData.Count; i++)
            {
                var simDataItem = item.ListSimData[i];
                if (idType == 1) { EncodeDecodeBase.EncodeValue(simBuf, (byte)(i + 1)); }
                else if (idType == 2) { EncodeDecodeBase.EncodeValue(simBuf, (UInt16)(i + 1)); }
                else if (idType == 4) { EncodeDecodeBase.EncodeValue(simBuf, (int)(i + 1)); }

                if (timeType == 2) { EncodeDecodeBase.EncodeValue(simBuf, (Int16)simDataItem.TimeData); }
                else if (timeType == 4) { EncodeDecodeBase.EncodeValue(simBuf, (Int32)simDataItem.TimeData); }
                else if (timeType == 8) { EncodeDecodeBase.EncodeValue(simBuf, (Int64)simDataItem.TimeData); }

                // Values are rounded half away from zero by adding or subtracting 0.5 before the
                // cast, so 2.5 gives 3, -2.5 gives -3 and 1.4 gives 1.
                if (valueType == 2) { if (simDataItem.ValueData >= 0) { EncodeDecodeBase.EncodeValue(simBuf, (Int16)(simDataItem.ValueData + 0.5)); } else { EncodeDecodeBase.EncodeValue(simBuf, (Int16)(simDataItem.ValueData - 0.5)); } }
                else if (valueType == 4) { if (simDataItem.ValueData >= 0) { EncodeDecodeBase.EncodeValue(simBuf, (Int32)(simDataItem.ValueData + 0.5)); } else { EncodeDecodeBase.EncodeValue(simBuf, (Int32)(simDataItem.ValueData - 0.5)); } }
            }

            //计算需要的包数
            var nCount = simBuf.Count / 1000;
            // This is the ceiling of the byte count over 1000: 2500 bytes need 3 data packets,
            // 2000 bytes need exactly 2.
            if ((simBuf.Count % 1000) != 0)
            {
                nCount++;
            }

            //创建开始包
            PacketSendSimFile sim = new PacketSendSimFile();
            sim.DevType = DevType;
            sim.DevID = DevID;
            sim.UnitID = UnitID;
            sim.CmdTypee = PacketSendSimFile.CmdType.StartCmd;
            var listStartChl = new List<PacketSendSimFile.StartChl>();
            // From DevType 24, channels are copied from _listStartChl into listStartChl and go on
            // every packet of the table. Below 24, one channel from UnitID and ChannelID goes on
            // the start packet only; listStartChl stays empty, so the name, data and end packets
            // carry no channel entries.
            if (DevType >= 24)
            {
                foreach (var t in _listStartChl)
                {
                    PacketSendSimFile.StartChl chl = new PacketSendSimFile.StartChl();
                    chl.btUnitID = t.btUnitID;
                    chl.nChlID = t.nChlID;
                    listStartChl.Add(chl);
                }
            }
            else
            {
                PacketSendSimFile.StartChl chl = new PacketSendSimFile.StartChl();
                chl.btUnitID = UnitID;
                chl.nChlID = (uint)ChannelID;
                sim.ListStartChl.Add(chl);
            }
            sim.ListStartChl.AddRange(listStartChl);

            // In the start packet, Index holds the number of data packets and FileLength the total
            // data bytes.
            sim.Index = (uint)nCount;
            sim.FileLength = (uint)simBuf.Count;
            List<byte> data = new List<byte>();
            // Start body is the 16-byte table GUID, ID width, time width, time unit, value width,
            // value unit and one reserved zero byte, 22 bytes in all. The units are read after the
            // scaling above.
            EncodeDecodeBase.EncodeValue(data, item.GUID.ToByteArray(), 0);
            EncodeDecodeBase.EncodeValue(data, idType);
            EncodeDecodeBase.EncodeValue(data, timeType);
            EncodeDecodeBase.EncodeValue(data, (byte)item.GetTimeUnit());
            EncodeDecodeBase.EncodeValue(data, valueType);
            EncodeDecodeBase.EncodeValue(data, (byte)item.GetValueUnit());
            EncodeDecodeBase.EncodeValue(data, (byte)0); //保留		
            sim.FileData = data.ToArray();
            _listSimFile.Add(sim);

            //文件名是
            sim = new PacketSendSimFile();
            sim.DevType = DevType;
            sim.DevID = DevID;
            sim.UnitID = UnitID;
            sim.CmdTypee = PacketSendSimFile.CmdType.SimName;
            sim.ListStartChl.AddRange(listStartChl);
            // OldSimPath is sent as the name when it is not blank; otherwise SimPath is sent.
            if (!string.IsNullOrWhiteSpace(item.OldSimPath))
            {
                sim.FileData = StrChg.StrToByte(item.OldSimPath);
            }
            else
            {
                sim.FileData = StrChg.StrToByte(item.SimPath);
            }
            _listSimFile.Add(sim);

            for (var j = 0; j < nCount; j++)
            {
                var write = new PacketSendSimFile();
                write.DevType = DevType;
                write.DevID = DevID;
                write.UnitID = UnitID;
                write.CmdTypee = PacketSendSimFile.CmdType.DataCmd;
                write.ListStartChl.AddRange(listStartChl);
                write.Index = (uint)(j + 1);
                // Data packets are numbered from 1, and only the last may be short. It holds Count
                // mod 1000 bytes, or a full 1000 when the count divides evenly; with 2500 bytes
                // the third packet gets bytes 2000 to 2499.
                if (j == (nCount - 1))
                {
                    if (simBuf.Count % 1000 == 0)
                    {
                        write.FileData = simBuf.GetRange(j * 1000, 1000).ToArray();
                    }
                    else
                    {
                        write.FileData = simBuf.GetRange(j * 1000, simBuf.Count % 1000).ToArray();
                    }
                }
                else
                {
                    write.FileData = simBuf.GetRange(j * 1000, 1000).ToArray();
                }
                _listSimFile.Add(write);
            }


            //创建结束包
            sim = new PacketSendSimFile();
            // The end packet carries no file data.
            sim.DevType = DevType;
            sim.DevID = DevID;
            sim.UnitID = UnitID;
            sim.CmdTypee = PacketSendSimFile.CmdType.EndCmd;
            sim.ListStartChl.AddRange(listStartChl);
            _listSimFile.Add(sim);
        }

        /// <summary>
        /// 设置N2组
        /// </summary>
        protected virtual void SetN2Group()
        {
        }

        /// <summary>
        /// Sends the queued packet at _cndFileIndex without advancing the index. Once the index
        /// reaches the end of the list, including when nothing was queued, it moves to the next
        /// progress stage and sends the following command instead.
        /// </summary>
        protected override void SendGuidFile()
        {
            if (_cndFileIndex >= _listCndFile.Count)
            {
                this.NextProgress();
                SendCmd();
            }
            else
            {
                LogFile.LogHit(string.Format("发送条件GUID文件，GUID:{0},文件类型{1},结束标志:{2},分包序号:{3},设备:{4}-{5}", StrChg.BufToStr16(_listCndFile[_cndFileIndex].Guid, false), _listCndFile[_cndFileIndex].FileTypee, _listCndFile[_cndFileIndex].CmdTypee, _listCndFile[_cndFileIndex].Index, (DevType.type)DevType, DevID));
                SendNetWork.SendCmd(this._listCndFile[_cndFileIndex]);
            }
        }

        /// <summary>
        /// Same pattern as SendGuidFile, over _listSimFile and _simFileIndex.
        /// </summary>
        protected override void SendSimFile()
        {
            if (_simFileIndex >= this._listSimFile.Count)
            {
                this.NextProgress();
                SendCmd();
            }
            else
            {
                LogFile.LogHit(string.Format("发送SIM文件，结束标志:{0},分包序号:{1}, 设备:{2}-{3}", this._listSimFile[_simFileIndex].CmdTypee, this._listSimFile[this._simFileIndex].Index, (DevType.type)DevType, DevID));
                SendNetWork.SendCmd(this._listSimFile[_simFileIndex]);
            }
        }

        /// <summary>
        /// Stores the plan and fills every queue, so it must run before the send methods. Packets
        /// are appended to _listStepCmd, which is not cleared here. Returns false only when an
        /// expression fails, and by then the step packets and condition files are already queued.
        /// </summary>
        public override bool SetStep(Step step, Device dev)
        {
            _step = step;
            var encodeBuf = new List<List<byte>>();
            step.EncodeBts80(encodeBuf, CurrRange, dev);
            var startCmd = new PacketSendStep80();
            startCmd.DevType = DevType;
            startCmd.DevID = DevID;
            startCmd.UnitID = UnitID;
            startCmd.Guid = Guid;
            var startChl = new PacketSendStep80.StartChl();
            startChl.btUnitID = UnitID;
            startChl.nChlID = (uint)ChannelID;
            startCmd.ListStartChl.Add(startChl);
            startCmd.StepCount = (ushort)_step.ListStep.Count;
            _listStepCmd.Add(startCmd);

            var nLen = 0;
            for (var i = 0; i < encodeBuf.Count; i++)
            {
                // A new packet starts when the current one holds data and the next step buffer
                // would take it past 1000 bytes. A single buffer over 1000 bytes still goes alone
                // into a packet. For buffers of 600, 300 and 200 bytes, the first packet holds 900
                // and the second 200.
                if (startCmd.ListStepData.Count != 0 && startCmd.ListStepData.Count + encodeBuf[i].Count > 1000)
                {
                    startCmd = new PacketSendStep80();
                    startCmd.DevType = DevType;
                    startCmd.DevID = DevID;
                    startCmd.UnitID = UnitID;
                    startCmd.Guid = Guid;
                    startChl = new PacketSendStep80.StartChl();
                    startChl.btUnitID = UnitID;
                    startChl.nChlID = (uint)ChannelID;
                    startCmd.ListStartChl.Add(startChl);
                    startCmd.StepCount = (ushort)_step.ListStep.Count;
                    _listStepCmd.Add(startCmd);
                }

                // CurrStepCount counts the steps in this packet. Every packet gets EndFlag 1 here,
                // and only the last is set to 2 after the loop.
                startCmd.CurrStepCount++;
                startCmd.EndFlag = 1;
                startCmd.ListStepData.AddRange(encodeBuf[i]);
                nLen += encodeBuf[i].Count;
            }

            startCmd.EndFlag = 2;
            // Each packet in _listStepCmd is numbered from 1 and given the total of all step
            // bytes, 1100 in the example above.
            for (var i = 0; i < _listStepCmd.Count; i++)
            {
                (_listStepCmd[i] as PacketSendStep78).Index = (ushort)(i + 1);
                (_listStepCmd[i] as PacketSendStep78).StepFileLen = (uint)nLen;
            }


            //步骤条件指令
            SetCndFile();

            //写入条件表达式文件
            if (!SetExpressionFile())
            {
                return false;
            }

            //写入N2组
            SetN2Group();

            //设置SIM文件
            SetSimFile();

            return true;
        }

        /// <summary>
        /// Builds the start command from _step, using _guid as the GUID. From DevType 24 the
        /// channel list is _listStartChl; below that it is the single UnitID and ChannelID channel.
        /// </summary>
        protected override void SendStart()
        {
            PacketSendStart80 startCmd = new PacketSendStart80();
            startCmd.DevType = DevType;
            startCmd.DevID = DevID;
            startCmd.UnitID = UnitID;
            startCmd.Guid = _guid;
            if (DevType >= 24)
            {
                startCmd.ListStartChl = _listStartChl;
            }
            else
            {
                var startChl = new PacketSendStep80.StartChl();
                startChl.btUnitID = UnitID;
                startChl.nChlID = (uint)ChannelID;
                startCmd.ListStartChl.Add(startChl);
            }

            startCmd.StepID = (ushort)_step.StartStepID;
            // Battery mass is sent only when set. It is converted with SystemUnit.ToDisplayValue
            // in the gram unit and given both as an integer and as the float.
            if (!string.IsNullOrWhiteSpace(_step.BatteryMass))
            {
                startCmd.BatteryMass = BTS.ToUInt32(SystemUnit.ToDisplayValue(_step.BatteryMass, Unit.UnitIndex.eU克));
                startCmd.BatteryMassF = SystemUnit.ToDisplayValue(_step.BatteryMass, Unit.UnitIndex.eU克);
            }
            startCmd.Creator = StrChg.UnicodeToUtf8(_step.Creator);

            // The current time string fills a blank SN and is written back into _step. It is
            // always sent as TestSN.
            var v = DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss");
            if (string.IsNullOrWhiteSpace(_step.SN))
            {
                _step.SN = v;
            }
            startCmd.SN = StrChg.UnicodeToUtf8(_step.SN);
            startCmd.Info = StrChg.UnicodeToUtf8(_step.Remark);
            startCmd.TestSN = StrChg.UnicodeToUtf8(v);
            LogFile.LogHit(string.Format("{0}-{1} 发送启动指令,GUID:{2},起始工步号:{3},比容量质量:{4},创建者:{5}, 批号:{6}, 备注信息:{7},设备:{8}-{9}", (DevType.type)DevType, DevID, StrChg.BufToStr16(_guid, false), startCmd.StepID, startCmd.BatteryMassF, _step.Creator, _step.SN, _step.Remark, (DevType.type)DevType, DevID));

            SendNetWork.SendCmd(startCmd);
        }

        /// <summary>
        /// 发送重置指令
        /// </summary>
        protected void SendModify(byte btChlID)
        {
            // Unlike SendStart, the channel comes from btChlID, StepID is a single byte and no
            // TestSN is sent. A blank SN is likewise filled with the current time and stored in
            // _step.
            LogFile.LogHit(string.Format("设备:{0}-{1} 发送重置指令,GUID:{2}", (DevType.type)DevType, DevID, StrChg.BufToStr16(_guid, false)));
            PacketSendStepModify modify = new PacketSendStepModify();
            modify.DevType = DevType;
            modify.DevID = DevID;
            modify.UnitID = UnitID;
            modify.Guid = _guid;
            modify.ChannelID = btChlID;
            modify.StepID = (byte)_step.StartStepID;
            if (!string.IsNullOrWhiteSpace(_step.BatteryMass))
            {
                modify.BatteryMass = BTS.ToUInt32(SystemUnit.ToDisplayValue(_step.BatteryMass, Unit.UnitIndex.eU克));
                modify.BatteryMassF = SystemUnit.ToDisplayValue(_step.BatteryMass, Unit.UnitIndex.eU克);
            }
            modify.Creator = StrChg.UnicodeToUtf8(_step.Creator);
            if (string.IsNullOrWhiteSpace(_step.SN))
            {
                _step.SN = DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss");
            }
            modify.SN = StrChg.UnicodeToUtf8(_step.SN);
            modify.Info = StrChg.UnicodeToUtf8(_step.Remark);
            SendNetWork.SendCmd(modify);
        }

        /// <summary>
        /// 发送特殊接续指令
        /// </summary>
        protected void SendContinue()
        {
            LogFile.LogHit(string.Format("设备:{0}-{1} 发送特殊接续指令,GUID:{2}", (DevType.type)DevType, DevID, StrChg.BufToStr16(_guid, false)));
            PacketSpecialContinue modify = new PacketSpecialContinue();
            modify.DevType = DevType;
            modify.DevID = DevID;
            modify.UnitID = UnitID;
            modify.Guid = _guid;
            modify.Channel = ChannelID;
            // ResetContinue is chosen only when sysConfig exists and IsResetContinue is set;
            // otherwise ResetUnContinue is sent.
            if (sysConfig != null && sysConfig.sysSet.IsResetContinue)
            {
                modify.ContinueType = PacketSpecialContinue.Type.ResetContinue;
            }
            else
            {
                modify.ContinueType = PacketSpecialContinue.Type.ResetUnContinue;
            }
            SendNetWork.SendCmd(modify);
        }
    }
}
