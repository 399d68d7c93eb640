/*
 * Builds and sends the multi-stage start sequence for a test on one device, driven by a `Progress`
 * state. The order is channel info, remark info, step data, SIM files, global protection, start
 * and start confirm. `SetCmds` prepares the channel, step and SIM packet lists up front, with
 * payloads over 3996 bytes split into numbered sub-packets. The send methods then walk those lists
 * through `SendCmd`, `SendNextCmd` and `ResendCmd`. Stages with no packets left, or no global
 * protection, advance themselves and send the next stage at once. All packets carry the same
 * 16-byte GUID and the `DevType`/`DevID` set on this command.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BTSPLUS;
using Common;
using Google.ProtocolBuffers;
using google.protobuf;

namespace Network
{
    using Step = Common.Step;
    using StepType = Common.StepType;
    /// <summary>
    /// 启动命令
    /// </summary>
    public class CmdStart85 : CmdToSvr
    {
        /// <summary>
        /// 启动通道信息
        /// </summary>
        private TPacketStartInfo _startInfo = TPacketStartInfo.DefaultInstance;

        /// <summary>
        /// 启动GUID
        /// </summary>
        protected byte[] _guid = new byte[16];

        /// <summary>
        /// 启动工步
        /// </summary>
        protected Step _step = new Step();

        /// <summary>
        /// 条码信息
        /// </summary>
        private List<BarcodeDefine> _listBarcode = new List<BarcodeDefine>();

        /// <summary>
        /// 工步信息
        /// </summary>
        protected List<PacketPlus> _listStepCmd = new List<PacketPlus>();

        /// <summary>
        /// 启动通道信息
        /// </summary>
        private List<PacketPlus> _listStartChlCmd = new List<PacketPlus>();

        /// <summary>
        /// SIM数据
        /// </summary>
        protected List<PacketPlus> _listSimCmd = new List<PacketPlus>();

        /// <summary>
        /// Device type and ID are copied onto every packet this command builds, so set both before
        /// calling `SetCmds`.
        /// </summary>
        private byte _devType;
        /// <summary>
        /// Gets or sets DevType.
        /// </summary>
        public byte DevType
        {
            get
            {
                return _devType;
            }
            set
            {
                _devType = value;
            }
        }

        private ushort _devID;
        /// <summary>
        /// Gets or sets DevID.
        /// </summary>
        public ushort DevID
        {
            get
            {
                return _devID;
            }
            set
            {
                _devID = value;
            }
        }

        /// <summary>
        /// 历史通道
        /// </summary>
        private Channel _hisContinueChl;

        /// <summary>
        /// Gets or sets HisContinueChl.
        /// </summary>
        public Channel HisContinueChl
        {
            get
            {
                return _hisContinueChl;
            }
            set
            {
                _hisContinueChl = value;
            }
        }

        /// <summary>
        /// Sent in the remark packet only when `HisContinueChl` is non-null; otherwise the value is
        /// not used.
        /// </summary>
        private uint _hisContinueTestID;
        /// <summary>
        /// Gets or sets HisContinueTestID.
        /// </summary>
        public uint HisContinueTestID
        {
            get
            {
                return _hisContinueTestID;
            }
            set
            {
                _hisContinueTestID = value;
            }
        }

        /// <summary>
        /// Set启动GUID
        /// </summary>
        public byte[] Guid
        {
            get
            {
                return _guid;
            }

            set
            {
                // Any value that is null or not exactly 16 bytes is ignored silently, and the
                // previous GUID stays. The GUID is copied into the start-info and step packets
                // when `SetCmds` runs. Changing it afterwards leaves those packets with the old
                // value, while the remark, start and confirm packets read the new one.
                if (value != null && value.Length == 16)
                {
                    _guid = value;
                }
            }
        }

        private object _parent;
        /// <summary>
        /// Gets or sets Parent.
        /// </summary>
        public object Parent
        {
            get
            {
                return _parent;
            }
            set
            {
                _parent = value;
            }
        }

        /// <summary>
        /// Get启动通道信息
        /// </summary>
        public TPacketStartInfo StartInfo
        {
            get
            {
                // `SetCmds` replaces this with a rebuilt copy that carries the current GUID, so
                // reading it after `SetCmds` returns that copy.
                return _startInfo;
            }

            set
            {
                _startInfo = value;
            }
        }

        /// <summary>
        /// 获取启动工步
        /// </summary>
        public Step Step
        {
            get
            {
                return _step;
            }

            set
            {
                _step = value;
            }
        }

        /// <summary>
        /// Gets or sets ListBarcode.
        /// </summary>
        public List<BarcodeDefine> ListBarcode
        {
            get
            {
                return _listBarcode;
            }
            set
            {
                _listBarcode = value;
            }
        }

        /// <summary>
        /// The protocol enum.
        /// </summary>
        protected enum Progress
        {
            /// <summary>
            /// The chl info.
            /// </summary>
            ChlInfo,

            /// <summary>
            /// The remark info.
            /// </summary>
            RemarkInfo,

            /// <summary>
            /// The step.
            /// </summary>
            Step,

            /// <summary>
            /// The sim file.
            /// </summary>
            SimFile,

            /// <summary>
            /// The global prt.
            /// </summary>
            GlobalPrt,

            /// <summary>
            /// The start.
            /// </summary>
            Start,

            /// <summary>
            /// The start confirm.
            /// </summary>
            StartConfirm
        }

        private bool _isStepExistInZwj;
        /// <summary>
        /// Gets or sets a value indicating whether IsStepExistInZwj.
        /// </summary>
        public bool IsStepExistInZwj
        {
            get
            {
                return _isStepExistInZwj;
            }

            set
            {
                _isStepExistInZwj = value;
            }
        }

        /// <summary>
        /// The infomation package step.
        /// </summary>
        protected Progress _progress;

        /// <summary>
        /// 工步索引
        /// </summary>
        protected int _stepIndex;

        /// <summary>
        /// 通道索引
        /// </summary>
        private int _chlInfoIndex;

        /// <summary>
        /// SIM索引
        /// </summary>
        protected int _simFileIndex;

        /// <summary>
        /// 启动确认的测试ID
        /// </summary>
        private uint _confirmTestID;

        /// <summary>
        /// Gets or sets the confirm test id.
        /// </summary>
        /// <value>
        /// The confirm test id.
        /// </value>
        public uint ConfirmTestID
        {
            get
            {
                return _confirmTestID;
            }

            set
            {
                _confirmTestID = value;
            }
        }

        public CmdStart85(OnLineInterface netWork)
            : base(netWork)
        {
            // Marks the command as the start command type.
            this._currCmdType = CmdType.start;

            // Each command instance gets a fresh random GUID, used to tie all packets of one start
            // sequence together.
            _guid = global::System.Guid.NewGuid().ToByteArray();
        }

        /// <summary>
        /// 发送首次工步命令
        /// </summary>
        public override void SendCmd()
        {
            // Sends the current stage without advancing it, and resets the resend counter because
            // this counts as a first send.
            SendCurrCmd(_progress);

            this.LastSendTime = DateTime.Now;
            this.ResendTimes = 0;
        }

        /// <summary>
        /// 重发命令
        /// </summary>
        public override void ResendCmd()
        {
            // Repeats the current stage's current packet; the list indexes are not touched, so the
            // same sub-packet goes out again.
            SendCurrCmd(_progress);
            
            this.LastSendTime = DateTime.Now;
            // Counts retries, unlike `SendCmd` and `SendNextCmd`, which reset the count to zero.
            this.ResendTimes++;
        }

        protected virtual void NextProgress()
        {
            // Moves to the next enum value. Stage order is therefore the declaration order of
            // `Progress`, and reordering the enum reorders the protocol.
            _progress = (Progress)(_progress + 1);
        }

        /// <summary>
        /// 继续发送命令
        /// </summary>
        /// <returns>是否发送下一步命令，为false，命令发送完成，为true，数据未发完</returns>
        public override bool SendNextCmd()
        {
            // Once the confirm has been sent, further calls return false and send nothing.
            if (_progress >= Progress.StartConfirm)
            {
                return false;
            }

            // Multi-packet stages advance their own list index here. Only when a stage's list runs
            // out does its send method call `NextProgress` and send the next stage itself. For
            // example, with two step packets, the calls go step[0], step[1], then the step index
            // reaches 2 and the first SIM packet is sent in the same call.
            if (_progress == Progress.ChlInfo)
            {
                _chlInfoIndex++;
            }
            else if (_progress == Progress.Step)
            {
                _stepIndex++;
            }
            else if (_progress == Progress.SimFile)
            {
                _simFileIndex++;
            }
            else
            {
                // Single-packet stages (remark, global protection, start) move straight to the
                // next stage. From `Start`, this call sends the confirm.
                NextProgress();
            }

            // Sends whichever stage is current after the index or stage change above.
            SendCurrCmd(_progress);

            this.LastSendTime = DateTime.Now;
            this.ResendTimes = 0;

            return true;
        }

        /// <summary>
        /// 发送当前命令
        /// </summary>
        /// <param name="progress">
        /// 发送的当前阶段
        /// </param>
        private void SendCurrCmd(Progress progress)
        {
            // Dispatches on the stage. A value past `StartConfirm` falls to the error log and
            // sends nothing.
            if (progress == Progress.ChlInfo)
            {
                SendChlInfo();
            }
            else if (progress == Progress.RemarkInfo)
            {
                SendRemarkInfo();
            }
            else if (progress == Progress.Step)
            {
                SendStep();
            }
            else if (progress == Progress.SimFile)
            {
                SendSim();
            }
            else if (progress == Progress.GlobalPrt)
            {
                SendGlobalPrt();
            }
            else if (progress == Progress.Start)
            {
                SendStart();
            }
            else if (progress == Progress.StartConfirm)
            {
                SendStartConfirm();
            }
            else
            {
                // Reached only if the stage holds a value outside the declared names.
                LogFile.LogErr(string.Format("未识别命令:{0}", progress));
            }
        }

        /// <summary>
        /// 设置命令
        /// </summary>
        public virtual void SetCmds()
        {
            // Stamps the command GUID into the start info before it is serialised, so the device
            // can match it with the later packets.
            TPacketStartInfo.Builder startInfo = _startInfo.ToBuilder();
            startInfo.Guid = ByteString.CopyFrom(_guid);
            _startInfo = startInfo.Build();

            // The start info is split into `_listStartChlCmd` under command 515. The list is
            // appended to, not cleared, so calling `SetCmds` twice would queue the packets twice.
            SetSubCmd(_startInfo, 515, _listStartChlCmd);

            // The step tree is converted once here and split under command 516; the SIM data is
            // prepared last.
            TPacketStepData stepPro = GetStepToProto(_step);
            SetSubCmd(stepPro, 516, _listStepCmd);
            
            SetSimFile();
        }

        /// <summary>
        /// 设置协议分包
        /// </summary>
        /// <param name="proto">
        /// The proto.
        /// </param>
        /// <param name="sCmdID">
        /// 命令ID
        /// </param>
        /// <param name="listCmd">
        /// 命令列表数据
        /// </param>
        protected void SetSubCmd(ProtoInterface proto, ushort sCmdID, List<PacketPlus> listCmd)
        {
            // Sub-packet numbering starts at 0 for each call.
            int subIndex = 0;

            int protoSize = proto.SerializedSize;
            // Payloads of up to 3996 bytes travel as one packet carrying the proto object. Larger
            // ones are serialised to bytes and cut into raw chunks.
            if (protoSize > 3996)
            {
                Stream ms = new MemoryStream();
                // The whole message is written once; each chunk is then read back from its offset.
                proto.WriteTo(ms);
                int beginIndex = 0;
                PacketPlus packetPlus = null;

                while (beginIndex < protoSize)
                {
                    int packetLen = 3996;
                    // The last chunk takes whatever remains. For example, 10000 bytes gives chunks
                    // of 3996, 3996 and 2008 with `SubIndex` 0, 1 and 2. A 3997-byte payload gives
                    // 3996 and 1.
                    if ((packetLen + beginIndex) >= protoSize)
                    {
                        packetLen = protoSize - beginIndex;
                    }

                    packetPlus = new PacketPlus(sCmdID, null);
                    packetPlus.DevType = _devType;
                    packetPlus.DevID = _devID;
                    packetPlus.ProtoBuf = new byte[packetLen];
                    packetPlus.SubIndex = (ushort)subIndex++;
                    // Every chunk starts flagged as data; only the final one is switched to end
                    // below.
                    packetPlus.SubFlagg = PacketPlus.SubFlag.data;
                    ms.Seek(beginIndex, SeekOrigin.Begin);
                    ms.Read(packetPlus.ProtoBuf, 0, packetLen);

                    listCmd.Add(packetPlus);
                    beginIndex += packetLen;
                }

                if (packetPlus != null)
                {
                    // Marks the last chunk so the receiver knows the message is complete.
                    packetPlus.SubFlagg = PacketPlus.SubFlag.end;
                }
            }
            else
            {
                // The unsplit path does not set `SubIndex` or `SubFlagg` here.
                PacketPlus packetPlus = new PacketPlus(sCmdID, proto);
                packetPlus.DevType = _devType;
                packetPlus.DevID = _devID;

                listCmd.Add(packetPlus);
            }
        }

        /// <summary>
        /// 获取工步结构到结构协议
        /// </summary>
        /// <param name="step">
        /// The step.
        /// </param>
        protected TPacketStepData GetStepToProto(Step step)
        {
            // Top-level step message: command GUID, the step file's own GUID and its starting step
            // ID, then the converted step list and global settings.
            TPacketStepData.Builder stepData = TPacketStepData.CreateBuilder();

            stepData.Guid = ByteString.CopyFrom(_guid);            
            stepData.StepGuid = ByteString.CopyFrom(step.GUID.ToByteArray());
            stepData.StartStepID = (uint)step.StartStepID;

            // Fills the step list, global record and protection, rate mode and capacities into the
            // same builder.
            StepToProt(step, stepData);

            return stepData.Build();
        }

        /// <summary>
        /// 工步转协议
        /// </summary>
        /// <param name="step">
        /// 工步的工艺
        /// </param>
        /// <param name="build">
        /// 数据协议，工步用TPacketStepData中的gloableprt,stepinfo和gloablerecord
        /// </param>
        private void StepToProt(Step step, TPacketStepData.Builder build)
        {
            // `StepIndex` counts only indexed steps, while `StepID` is the 1-based list position.
            // For example, [CC, Unindexed, DC] gives StepID 1, 2, 3 and StepIndex 1, 2, 2.
            uint stepIndex = 1;

            for (int i = 0; i < step.ListStep.Count; i++)
            {
                StepItem stepItem = step.ListStep[i];

                // 并联工步转成子工步
                if (stepItem.StepTypee == StepType.type.Parallel)
                {
                    StepItem parStepItem = step.ListStep[i];
                    // A parallel step with no sub-steps is logged and skipped entirely. Because
                    // `continue` also skips the `stepIndex` increment, it consumes no index.
                    if (parStepItem.SubStep == null || parStepItem.SubStep.ListStep.Count <= 0)
                    {
                        LogFile.LogErr(string.Format("子工步为空"));
                        continue;
                    }

                    // Parallel steps are encoded as a nested step message. It is built by
                    // recursing into the sub-step list, so sub-steps get their own
                    // `StepID`/`StepIndex` numbering starting from 1.
                    TPacketStepData.Builder stepData = TPacketStepData.CreateBuilder();
                    TStepInfo.Builder subStepInfo = TStepInfo.CreateBuilder();
                    subStepInfo.StepID = (uint)(i + 1);
                    subStepInfo.StepIndex = stepIndex;
                    subStepInfo.StepType = (TStepType)parStepItem.StepTypee;
                    subStepInfo.SubStepRemark = parStepItem.SubStep.Remark;

                    StepToProt(parStepItem.SubStep, stepData);
                    // The nested message carries the sub-list's own starting step and global
                    // record, but no command or step GUID.
                    stepData.StartStepID = (uint)parStepItem.SubStep.StartStepID;
                    stepData.GlobalRecord = Proto.ProtoStep.StepRecordToProto(parStepItem.SubStep.WholePrt);

                    subStepInfo.SubStep = stepData.Build();

                    build.StepInfoList.Add(subStepInfo.Build());
                }
                else
                {
                    // Ordinary steps are converted by the shared step converter, using the step
                    // file's standard capacity. ID, index and type are then overwritten with the
                    // values computed here.
                    TStepInfo.Builder StepInfo = Proto.ProtoStep.StepItemToProto(stepItem, step.StandardCap);
                    StepInfo.StepID = (uint)(i + 1);
                    StepInfo.StepIndex = stepIndex;
                    StepInfo.StepType = (TStepType)stepItem.StepTypee;
                    build.StepInfoList.Add(StepInfo.Build());
                }

                // Unindexed steps share the index of the following step rather than taking a new
                // one.
                if (stepItem.StepTypee != StepType.type.Unindexed)
                {
                    stepIndex++;
                }
            }

            // Global record and protection both come from the step file's whole-test protection
            // settings.
            build.GlobalRecord = Proto.ProtoStep.StepRecordToProto(step.WholePrt);
            build.GlobalProtect = Proto.ProtoStep.StepPrtToProto(step.WholePrt);
            // The boolean rate mode is sent as 1 or 0.
            build.RateMode = (uint)(step.RateMode ? 1 : 0);

            if (!string.IsNullOrWhiteSpace(step.MultCap))
            {
                // Capacity multiplier is optional and goes through unit conversion as a current
                // value; a blank string leaves the field unset.
                build.MultCap = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(step.MultCap, Unit.UnitIndex.CUR)).Build();
            }

            if (!string.IsNullOrWhiteSpace(step.SpecificCap))
            {
                // Nominal capacity is parsed as a plain number with the current culture. Text that
                // is not a number throws here and aborts `SetCmds`.
                build.NominalCap = FloatValue.CreateBuilder().SetValue((float)double.Parse(step.SpecificCap)).Build();
            }
        }

        /// <summary>
        /// 获取SIM文件数据消息数据
        /// </summary>
        protected void SetSimFile()
        {
            // Restarts SIM sending from the first packet. Only SIM-type steps in the top-level
            // list are scanned.
            this._simFileIndex = 0;

            foreach (StepItem stepItem in _step.ListStep)
            {
                if (stepItem.StepTypee == StepType.type.SIM)
                {
                    SetSingleSimFile(stepItem);
                }
            }
        }

        /// <summary>
        /// 发送单个SIM工步
        /// </summary>
        /// <param name="stepItem">
        /// 启动SIM工步
        /// </param>
        private void SetSingleSimFile(StepItem stepItem)
        {
            // SIM steps with no data are logged and produce no packets, so the SIM stage may be
            // empty and skip straight to global protection.
            if (stepItem.Limit.simStep == null || stepItem.Limit.simStep.ListSimData.Count <= 0)
            {
                LogFile.LogErr(string.Format("工步{0}SIM数据为空", stepItem.StepID));
                return;
            }

            SimStepParam simStep = stepItem.Limit.simStep;

            // 转换为标准S
            if (simStep.TimeUnit != Unit.UnitIndex.S)
            {
                // Time points are rescaled in place on the step's own data, and the unit is then
                // set to seconds. A second conversion of the same step therefore finds seconds and
                // does not scale again.
                foreach (SimDataItem simDataItem in simStep.ListSimData)
                {
                    double scaleProportion = Unit.GetScale(simStep.TimeUnit) / Unit.GetScale(Unit.UnitIndex.S);
                    simDataItem.TimeData *= scaleProportion;
                }

                simStep.TimeUnit = Unit.UnitIndex.S;
            }

            // 转换为标准mV,mA,和mV/mA
            if (simStep.ValueUnit != Unit.UnitIndex.V && simStep.ValueUnit != Unit.UnitIndex.mV_mA)
            {
                // Values not already in V or mV/mA are rescaled relative to the V scale, again in
                // place, before the value unit is reset.
                foreach (SimDataItem simDataItem in simStep.ListSimData)
                {
                    double scaleProportion = Unit.GetScale(simStep.ValueUnit) / Unit.GetScale(Unit.UnitIndex.V);
                    simDataItem.ValueData *= scaleProportion;
                }

                simStep.SetValueUnit(1);
            }

            // Data is sent in blocks of 200 points, rounded up. For example, 450 points gives 3
            // blocks of 200, 200 and 50, with `BlockIndex` 1 to 3. The empty case has already
            // returned, so there is at least one block.
            int blockCount = simStep.ListSimData.Count / 200;
            if (simStep.ListSimData.Count % 200 != 0)
            {
                blockCount++;
            }

            for (int i = 0; i < blockCount; i++)
            {
                TPacketPutFile.Builder putFile = TPacketPutFile.CreateBuilder();
                putFile.FileType = 1;
                putFile.SimGuid = Google.ProtocolBuffers.ByteString.CopyFrom(simStep.GUID.ToByteArray());
                putFile.Guid = Google.ProtocolBuffers.ByteString.CopyFrom(_guid);
                putFile.BlockCount = (uint)blockCount;
                putFile.BlockIndex = (uint)(i + 1);
                putFile.DataCount = (uint)simStep.ListSimData.Count;
                // The previous SIM path is preferred when present; otherwise the current path is
                // sent.
                if (!string.IsNullOrWhiteSpace(simStep.OldSimPath))
                {
                    putFile.FilePath = simStep.OldSimPath;
                }
                else
                {
                    putFile.FilePath = simStep.SimPath;
                }

                // `Serial` numbers points across the whole file, 1-based, so the second block
                // starts at 201. The time point is cast to an unsigned integer, dropping any
                // fractional seconds.
                for (int j = i * 200; j < Math.Min((i + 1) * 200, simStep.ListSimData.Count); j++)
                {
                    TProtoSimData.Builder protoSimData = TProtoSimData.CreateBuilder();
                    protoSimData.Serial = (uint)(j + 1);
                    protoSimData.TimePoint = (ulong)(simStep.ListSimData[j].TimeData);
                    protoSimData.Value = (float)(simStep.ListSimData[j].ValueData);
                    putFile.SimDataList.Add(protoSimData.Build());
                }

                // Each block is its own complete packet under command 526, not a split sub-packet.
                PacketPlus packetPlus = new PacketPlus(526, putFile.Build());
                packetPlus.DevType = DevType;
                packetPlus.DevID = DevID;
                _listSimCmd.Add(packetPlus);
            }
        }

        /// <summary>
        /// 发送启动通道信息
        /// </summary>
        private void SendChlInfo()
        {
            // When all start-info packets have been sent, this moves to the remark stage and sends
            // it in the same call.
            if (_chlInfoIndex >= _listStartChlCmd.Count)
            {
                NextProgress();
                SendCmd();
                return;
            }

            string logStr = string.Empty;
            // Builds a summary of step GUIDs and channel number/barcode pairs for the log.
            foreach (TStartChlStep startChlStep in _startInfo.ChAndStepList)
            {
                logStr += " 工步GUID:" + Common.StrChg.BufToStr16(startChlStep.StepGuid.ToByteArray(), false) + ",通道条码:";
                foreach (TStartChl startChlInfo in startChlStep.ChsList)
                {
                    logStr += string.Format("{0}-{1}、", startChlInfo.ChNo, startChlInfo.Barcode.ToStringUtf8());
                }
            }

            PacketPlus packetPlus = _listStartChlCmd[_chlInfoIndex];
            // Logging happens only on the packet flagged as the end of a split message.
            if (packetPlus.SubFlagg == PacketPlus.SubFlag.end)
            {
                LogFile.LogHit(string.Format("发送启动信息,GUID:{0},分包标识:{1},分包序号:{2},{3}", StrChg.BufToStr16(Guid,false), packetPlus.SubFlagg, packetPlus.SubIndex, logStr));
            }

            SendNetWork.SendCmd(packetPlus);
        }

        /// <summary>
        /// 发送备注信息
        /// </summary>
        protected void SendRemarkInfo()
        {
            TPacketRemarkInfo.Builder startRemarkInfo = TPacketRemarkInfo.CreateBuilder();
            startRemarkInfo.Guid = ByteString.CopyFrom(_guid);
            // Remark, names and creator are copied straight from the step file.
            startRemarkInfo.Remark = _step.Remark;
            // A blank batch number is replaced with the current local time as text.
            if (string.IsNullOrWhiteSpace(_step.SN))
            {
                string sn = DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss");
                startRemarkInfo.Sn = sn;
            }
            else
            {
                startRemarkInfo.Sn = _step.SN;
            }

            // The test batch number is always a fresh timestamp, so a resend produces a different
            // value.
            string testSn = DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss");
            startRemarkInfo.TestSn = testSn;
            startRemarkInfo.StepName = _step.StepFileName;
            startRemarkInfo.TestName = _step.TestName;
            startRemarkInfo.Creator = _step.Creator;

            // Battery mass is optional. When present it is converted with the same unit and sent
            // twice, once through `BTS.ToUInt32` and once as the converted value itself.
            if (!string.IsNullOrWhiteSpace(_step.BatteryMass))
            {
                startRemarkInfo.BatteryMass = BTS.ToUInt32(SystemUnit.ToDisplayValue(_step.BatteryMass, Unit.UnitIndex.QY));
                startRemarkInfo.BatteryMassF = SystemUnit.ToDisplayValue(_step.BatteryMass, Unit.UnitIndex.QY);
            }

            // Continuation fields (device, channel and the previous test ID) are filled only when
            // a history channel is set.
            if (_hisContinueChl != null)
            {
                startRemarkInfo.EsDevType = (uint)_hisContinueChl.DevType;
                startRemarkInfo.EsDevID = (uint)_hisContinueChl.DevID;
                startRemarkInfo.EsChlID = (uint)_hisContinueChl.ChlID;
                startRemarkInfo.ESTestID = _hisContinueTestID;
            }

            // Adds one entry per barcode definition with its channel, remark and barcode value;
            // the barcode goes into the entry's `Creator` field.
            foreach (BarcodeDefine barcodeDefine in _listBarcode)
            {
                TStartSingleChlInfo.Builder chlInfo = TStartSingleChlInfo.CreateBuilder();
                chlInfo.ChlID = (uint)barcodeDefine.ChlID;
                chlInfo.Remark = barcodeDefine.Remark;
                chlInfo.Creator = barcodeDefine.BdmsBarcode;
                startRemarkInfo.ChlInfoList.Add(chlInfo.Build());
            }

            // The remark message goes out under command 519 with this command's device address.
            PacketPlus packetPlus = new PacketPlus(519, startRemarkInfo.Build());
            packetPlus.DevType = _devType;
            packetPlus.DevID = _devID;

            TPacketRemarkInfo.Builder startRemarkInfoP = ((TPacketRemarkInfo)packetPlus.Proto).ToBuilder();
            startRemarkInfoP.Guid = ByteString.CopyFrom(_guid);
            packetPlus.Proto = startRemarkInfoP.Build();

            LogFile.LogHit(string.Format("发送启动备注信息,GUID:{0},备注信息:{1},批号：{2},测试批号:{3},工步名称:{4},化成名:{5},创建者:{6},比容量质量:{7}", StrChg.BufToStr16(Guid, false),startRemarkInfo.Remark,startRemarkInfo.Sn,startRemarkInfo.TestSn,startRemarkInfo.StepName,startRemarkInfo.TestName,startRemarkInfo.Creator,startRemarkInfo.BatteryMass));
            SendNetWork.SendCmd(packetPlus);
        }

        /// <summary>
        /// The send step.
        /// </summary>
        protected void SendStep()
        {
            // When all step packets have been sent, this advances to the SIM stage and sends it
            // immediately.
            if (_stepIndex >= _listStepCmd.Count)
            {
                NextProgress();
                SendCmd();
                return;
            }

            // Sends the packet at the current index; `SendNextCmd` advances the index, `ResendCmd`
            // does not.
            PacketPlus packetPlus = _listStepCmd[_stepIndex];

            LogFile.LogHit(string.Format("发送工步信息,GUID:{0},分包标识:{1},分包序号:{2}", StrChg.BufToStr16(Guid, false), packetPlus.SubFlagg, packetPlus.SubIndex));
            SendNetWork.SendCmd(packetPlus);
        }

        /// <summary>
        /// 发送SIM信息
        /// </summary>
        protected void SendSim()
        {
            // When the SIM list is exhausted or empty, this advances to global protection and
            // sends it.
            if (_simFileIndex >= _listSimCmd.Count)
            {
                NextProgress();
                SendCmd();
                return;
            }

            PacketPlus packetPlus = _listSimCmd[_simFileIndex];

            // Logged at debug level, unlike the other stages, since a long SIM file can produce
            // many packets.
            LogFile.LogDebug(string.Format("发送SIM工步信息,GUID:{0},分包标识:{1},分包序号:{2}", StrChg.BufToStr16(Guid, false), packetPlus.SubFlagg, packetPlus.SubIndex));
            SendNetWork.SendCmd(packetPlus);
        }

        /// <summary>
        /// 发送启动命令
        /// </summary>
        private void SendStart()
        {
            // The start packet (command 517) carries only the command GUID; all settings were sent
            // in earlier stages.
            PacketPlus packetPlus = new PacketPlus(517, TPacketStart.DefaultInstance);
            packetPlus.DevType = _devType;
            packetPlus.DevID = _devID;

            TPacketStart.Builder packetStart = ((TPacketStart)packetPlus.Proto).ToBuilder();
            packetStart.Guid = ByteString.CopyFrom(_guid);

            packetPlus.Proto = packetStart.Build();

            LogFile.LogHit(string.Format("发送启动信息,GUID:{0},起始工步号:{1}", StrChg.BufToStr16(Guid, false), _step.StartStepID));
            SendNetWork.SendCmd(packetPlus);
        }

        /// <summary>
        /// 发送全局工步
        /// </summary>
        private void SendGlobalPrt()
        {
            // With no global protection set, this stage is skipped and the start packet is sent
            // instead.
            if (Step.GlobalPrt == null)
            {
                NextProgress();
                SendCmd();
                return;
            }

            PacketPlus packetPlus = new PacketPlus(548, TPacketGlobalPrt.DefaultInstance);

            TPacketGlobalPrt.Builder packetGlobalPrt = ((TPacketGlobalPrt)packetPlus.Proto).ToBuilder();

            packetPlus.DevType = DevType;
            packetPlus.DevID = DevID;

            // Each limit is optional: a blank string leaves that field unset. Temperatures and
            // voltages are converted with their own unit indexes.
            if (!string.IsNullOrWhiteSpace(Step.GlobalPrt.FireTempH))
            {
                packetGlobalPrt.FireTempUpper = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(this.Step.GlobalPrt.FireTempH, Unit.UnitIndex.T1)).Build();
            }

            if (!string.IsNullOrWhiteSpace(Step.GlobalPrt.FireTempL))
            {
                packetGlobalPrt.FireTempLower = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(this.Step.GlobalPrt.FireTempL, Unit.UnitIndex.T1)).Build();
            }

            if (!string.IsNullOrWhiteSpace(Step.GlobalPrt.FixErrVoltH))
            {
                packetGlobalPrt.FixErrVoltUpper = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(this.Step.GlobalPrt.FixErrVoltH, Unit.UnitIndex.TE)).Build();
            }

            if (!string.IsNullOrWhiteSpace(Step.GlobalPrt.FixErrVoltL))
            {
                packetGlobalPrt.FixErrVoltLower = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(this.Step.GlobalPrt.FixErrVoltL, Unit.UnitIndex.TE)).Build();
            }

            if (!string.IsNullOrWhiteSpace(Step.GlobalPrt.FixErrAuxVoltH))
            {
                packetGlobalPrt.FixErrAuxVoltUpper = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(this.Step.GlobalPrt.FixErrAuxVoltH, Unit.UnitIndex.TE)).Build();
            }

            if (!string.IsNullOrWhiteSpace(Step.GlobalPrt.FixErrAuxVoltL))
            {
                packetGlobalPrt.FixErrAuxVoltLower = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(this.Step.GlobalPrt.FixErrAuxVoltL, Unit.UnitIndex.TE)).Build();
            }

            // The pressure-release timeout is sent only when all four of P1, P2, T1 and T2 are
            // filled in. Pressures are converted to kPa and times to seconds.
            if (!string.IsNullOrWhiteSpace(Step.GlobalPrt.ReleaseP1) && !string.IsNullOrWhiteSpace(Step.GlobalPrt.ReleaseP2)
                && !string.IsNullOrWhiteSpace(Step.GlobalPrt.ReleaseT1) && !string.IsNullOrWhiteSpace(Step.GlobalPrt.ReleaseT2))
            {
                TReleaseAirPressureTimeOut.Builder packetRelease = TReleaseAirPressureTimeOut.CreateBuilder();

                packetRelease.P1 = (float)SystemUnit.ToDisplayValue(Step.GlobalPrt.ReleaseP1, Unit.UnitIndex.kPa);
                packetRelease.P2 = (float)SystemUnit.ToDisplayValue(Step.GlobalPrt.ReleaseP2, Unit.UnitIndex.kPa);
                packetRelease.T1 = (uint)BTS.ToUInt16(SystemUnit.ToDisplayValue(Step.GlobalPrt.ReleaseT1, Unit.UnitIndex.S));
                packetRelease.T2 = (uint)BTS.ToUInt16(SystemUnit.ToDisplayValue(Step.GlobalPrt.ReleaseT2, Unit.UnitIndex.S));
                packetGlobalPrt.ReleaseAirPressureTimeOut = packetRelease.Build();
            }

            // A zero-record value of 0 means the field is left out.
            if (Step.GlobalPrt.ZeroRecord != 0)
            {
                packetGlobalPrt.RecordZeroTime = UInt32Value.CreateBuilder().SetValue((uint)Step.GlobalPrt.ZeroRecord).Build();
            }

            // The message goes out under command 548 with this command's device address.
            packetPlus.Proto = packetGlobalPrt.Build();
            LogFile.LogHit(string.Format("设备{0}-{1}发送全局保护参数", this.DevType, this.DevID));

            SendNetWork.SendCmd(packetPlus);
        }

        /// <summary>
        /// 发送启动确认
        /// </summary>
        private void SendStartConfirm()
        {
            // The confirm (command 518) carries the GUID and `ConfirmTestID`, so that value has to
            // be set before the sequence reaches this final stage.
            PacketPlus packetPlus = new PacketPlus(518, TPacketStartConfirm.DefaultInstance);
            packetPlus.DevType = _devType;
            packetPlus.DevID = _devID;

            TPacketStartConfirm.Builder packetStartSave = ((TPacketStartConfirm)packetPlus.Proto).ToBuilder();
            packetStartSave.Guid = ByteString.CopyFrom(_guid);

            string logChlInfo = string.Empty;
            packetStartSave.TestId = _confirmTestID;

            packetPlus.Proto = packetStartSave.Build();
            LogFile.LogHit(string.Format("发送启动确认,GUID:{0},通道:{1},测试ID：{2}", StrChg.BufToStr16(Guid, false),logChlInfo.TrimEnd('、'),_confirmTestID));

            // After this send, `SendNextCmd` returns false, which ends the sequence.
            SendNetWork.SendCmd(packetPlus);
        }
    }
}
