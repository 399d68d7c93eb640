/*
 * Sends a start sequence to a device over the network as a chain of stage packets: channel map,
 * barcodes, auxiliary info, DBC, SMBUS, steps, several optional stages, parallel groups and
 * finally the start packet. Callers fill the properties and call SetBarcodeCmd and SetStep first,
 * so the barcode and step packet lists exist before sending. SendCmd sends the packet for the
 * current stage `d`, and SendNextCmd moves the index within a multi-packet stage or moves to the
 * next stage. SendCurrCmd dispatches each stage to its sender. Empty DBC, SMBUS and parallel lists
 * skip ahead without sending anything.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Common;
using BTSCS;

namespace Network
{
    using Step = Common.Step;
    /// <summary>
    /// Stage state is held in `d` plus one index per multi-packet stage. SendCmd, ResendCmd and
    /// SendNextCmd all read that state, so the indexes must not be reset while a sequence is in
    /// progress.
    /// </summary>
    public class CmdStart76 : CmdToSvr
    {
        private byte _devType;
        private byte _devID;
        private byte _unitID;
        private ulong _channel;
        /// <summary>
        /// Passed to Step.EncodeBts70 when step data is encoded in SetStep.
        /// </summary>
        private int _currRange = 1000;

        protected byte[] _guid = new byte[16];
        public byte DevType { get => _devType; set => _devType = value; }
        public byte DevID { get => _devID; set => _devID = value; }
        public byte UnitID { get => _unitID; set => _unitID = value; }
        public ulong ChannelID { get => _channel; set => _channel = value; }
        public int CurrRange { get => _currRange; set => _currRange = value; }
        /// <summary>
        /// A null array, or one whose length is not exactly 16, is silently ignored and the
        /// previous GUID is kept.
        /// </summary>
        public byte[] Guid { get => _guid; set { if (value != null && value.Length == 16) { _guid = value; } } }

        protected string _stepFileName = string.Empty;
        public string StepFileName { get => _stepFileName; set => _stepFileName = value; }

        protected string _testName = string.Empty;
        public string TestName { get => _testName; set => _testName = value; }

        public string _sn = string.Empty;
        public string SN { get => _sn; set => _sn = value; }

        protected Step _step = new Step();
        public Step Step { get => _step; }

        /// <summary>
        /// Per-stage packet cursors, starting at 0. SendNextCmd advances them and the Send methods
        /// use them to pick the packet to send.
        /// </summary>
        protected int _barcodeIndex = 0;
        protected int _stepIndex = 0;
        protected int _cndFileIndex = 0;
        protected int _simFileIndex = 0;
        protected int _tempBoxMapIndex = 0;
        protected int _dbcIndex = 0;
        protected int _SmbusIndex = 0;
        protected int _paralIndex = 0;

        private List<PacketSendEx> _listDBCCmd = new List<PacketSendEx>();
        private List<PacketSendEx> _listSmbusCmd = new List<PacketSendEx>();
        private List<PacketSendBarcode760> _listBarcodeCmd = new List<PacketSendBarcode760>();
        /// <summary>
        /// Filled by SetStep and read by SendStep. It is protected so derived classes can append
        /// their own step packet types.
        /// </summary>
        protected List<PacketSendEx> _listStepCmd = new List<PacketSendEx>();
        public List<PacketSendEx> ListDBCCmd { get => _listDBCCmd; set => _listDBCCmd = value; }
        public List<PacketSendEx> ListSmbusCmd { get => _listSmbusCmd; set => _listSmbusCmd = value; }
        public List<PacketSendBarcode760> ListBarcodeCmd { get => _listBarcodeCmd; set => _listBarcodeCmd = value; }

        private List<BarcodeDefine> _listBarcode = new List<BarcodeDefine>();
        private List<PacketSendChlMap70.ChlMap> _listMap = new List<PacketSendChlMap70.ChlMap>();
        private List<List<Channel>> _listParalChl = new List<List<Channel>>();
        private List<Channel> _listChl = new List<Channel>();
        private List<List<TempBoxMapItem>> _listTempBoxMap = new List<List<TempBoxMapItem>>();

        public List<BarcodeDefine> ListBarcode { get => _listBarcode; set => _listBarcode = value; }
        public List<PacketSendChlMap70.ChlMap> ListMap { get => _listMap; set => _listMap = value; }
        public List<List<Channel>> ListParalChl { get => _listParalChl; set => _listParalChl = value; }
        public List<Channel> ListChl { get => _listChl; set => _listChl = value; }
        public List<List<TempBoxMapItem>> ListTempBoxMap { get => _listTempBoxMap; set => _listTempBoxMap = value; }
        public CmdStart76(OnLineInterface netWork) : base(netWork)
        {
            _currCmdType = CmdType.start;
        }

        /// <summary>
        /// Declaration order is the send order, because NextProgress advances by adding 1 to the
        /// enum value. Inserting or reordering members changes the sequence.
        /// </summary>
        protected enum Progress
        {
            Map,
            Barcode,
            Aux,
            DBC,
            Smbus,
            Step,
            GuidFile,
            SimFile,
            Paral,
            TempBoxMap,
            GlobalPrt,
            Start,
        }
        /// <summary>
        /// Current stage. It defaults to Map (value 0), so the first SendCmd sends the channel map.
        /// </summary>
        protected Progress d;

        private object _parent = null;

        public object Parent { get => _parent; set => _parent = value; }

        public override void SendCmd()
        {
            // Sends the packet for the current stage and index again without advancing.
            // ResendTimes is reset here because this counts as a fresh send.
            SendCurrCmd(d);
            LastSendTime = System.DateTime.Now;
            ResendTimes = 0;
        }

        public override void ResendCmd()
        {
            // Repeats the same stage and index as the last send, so a resend sends the identical
            // packet. Only the retry counter grows.
            SendCurrCmd(d);
            LastSendTime = System.DateTime.Now;
            ResendTimes++;
        }

        protected virtual void NextProgress()
        {
            // Moves to the next enum member. No bounds check is made here; SendNextCmd stops at
            // Start.
            d = d + 1;
        }
        public override bool SendNextCmd()
        {
            // Once Start has been sent there is nothing left, so false tells the caller the
            // sequence is complete.
            if (d >= Progress.Start)
            {
                return false;
            }
            if (d == Progress.Barcode)
            {
                // Example: with 3 barcode packets the index goes 0 to 1 to 2 and stays in Barcode.
                // The next call makes it 3, which is >= 3, so the stage becomes Aux.
                _barcodeIndex++;
                if (_barcodeIndex >= _listBarcodeCmd.Count)
                {
                    NextProgress();
                }
            }
            else if (d == Progress.Paral)
            {
                _paralIndex++;
                if (_paralIndex >= _listParalChl.Count)
                {
                    NextProgress();
                }
            }
            else if (d == Progress.Step)
            {
                _stepIndex++;
                if (_stepIndex >= _listStepCmd.Count)
                {
                    NextProgress();
                }
            }
            else if (d == Progress.DBC)
            {
                _dbcIndex++;
                if (_dbcIndex >= ListDBCCmd.Count)
                {
                    NextProgress();
                }
            }
            else if (d == Progress.GuidFile)
            {
                // In these stages only the cursor moves and the stage stays the same. The virtual
                // sender is called again and can use the index to decide when to advance.
                _cndFileIndex++;
            }
            else if (d == Progress.SimFile)
            {
                _simFileIndex++;
            }
            else if (d == Progress.TempBoxMap)
            {
                _tempBoxMapIndex++;
            }
            else if (d == Progress.Smbus)
            {
                _SmbusIndex++;
                if (_SmbusIndex >= ListSmbusCmd.Count)
                {
                    NextProgress();
                }
            }
            else
            {
                // Single-packet stages such as Map, Aux, GlobalPrt and a stage entered from the
                // stage before it go straight to the following stage.
                NextProgress();
            }
            // Sends the packet for the new position at once, so one call both advances and
            // transmits.
            SendCurrCmd(d);
            LastSendTime = System.DateTime.Now;
            ResendTimes = 0;
            return true;
        }

        private void SendCurrCmd(Progress progress)
        {
            // The label includes the stage name, so the timing entry identifies which stage's send
            // it covers.
            using (new FuncTime($"CmdStart76.SendCurrCmd:{progress}", 1000 * 3, true))
            {
                if (progress == Progress.Barcode)
                {
                    SendBarcode760();
                }
                else if (progress == Progress.Map)
                {
                    SendMap();
                }
                else if (progress == Progress.Aux)
                {
                    SendAux();
                }
                else if (progress == Progress.GuidFile)
                {
                    SendGuidFile();
                }
                else if (progress == Progress.SimFile)
                {
                    SendSimFile();
                }
                else if (progress == Progress.DBC)
                {
                    SendDBC();
                }
                else if (progress == Progress.Step)
                {
                    SendStep();
                }
                else if (progress == Progress.Paral)
                {
                    SendParal();
                }
                else if (progress == Progress.TempBoxMap)
                {
                    SendTempBoxMap();
                }
                else if (progress == Progress.GlobalPrt)
                {
                    SendGlobalPrt();
                }
                else if (progress == Progress.Start)
                {
                    SendStart();
                }
                else if (progress == Progress.Smbus)
                {
                    SendSmbus();
                }
                else
                {
                    LogFile.LogErr($"未识别命令:{progress}");
                }
            }
        }
        protected void SendBarcode760()
        {
            // The logged packet number is the 0-based cursor, unlike the DBC and SMBUS logs, which
            // add 1.
            LogFile.LogHit($"设备:{ (Common.DevType.type)DevType}-{DevID} 发送条码，分包序号:{_barcodeIndex},GUID:{StrChg.BufToStr16(_guid, false)}");

            SendNetWork.SendCmd(_listBarcodeCmd[_barcodeIndex]);
        }
        public void SetBarcodeCmd()
        {
            // Builds one protobuf barcode message holding the device, GUID, step file name, test
            // name, batch number and every barcode entry. It then cuts the serialized bytes into
            // packets of up to 4000 bytes. Packets are appended to _listBarcodeCmd and the list is
            // not cleared, so a second call adds a second set of packets after the first.
            ProtocBarcode.Builder pb = ProtocBarcode.CreateBuilder();

            pb.DevType = DevType;
            pb.DevID = DevID;
            pb.Guid = Google.ProtocolBuffers.ByteString.CopyFrom(this.Guid);
            pb.StepName = Google.ProtocolBuffers.ByteString.CopyFrom(StrChg.UnicodeToUtf8(_stepFileName));
            pb.TestName = Google.ProtocolBuffers.ByteString.CopyFrom(StrChg.UnicodeToUtf8(_testName));

            if (string.IsNullOrWhiteSpace(_sn))
            {
                // When no batch number is given, a timestamp is written back into _sn, so later
                // reads of SN return the same generated value.
                _sn = System.DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss");
            }
            pb.BatchNo = Google.ProtocolBuffers.ByteString.CopyFrom(StrChg.UnicodeToUtf8(_sn));
            pb.BackupNo = 0;
            foreach (BarcodeDefine barcode in _listBarcode)
            {
                Barcode.Builder b = new Barcode.Builder();
                b.UnitID = barcode.UnitID;
                b.ChlID = barcode.ChlID;
                b.Barcode_ = Google.ProtocolBuffers.ByteString.CopyFrom(StrChg.UnicodeToUtf8(barcode.Barcode));
                b.Remark = Google.ProtocolBuffers.ByteString.CopyFrom(StrChg.UnicodeToUtf8(barcode.Remark));
                b.Creator = Google.ProtocolBuffers.ByteString.CopyFrom(StrChg.UnicodeToUtf8(barcode.BdmsBarcode));
                pb.AddStartBarcode(b.Build());
            }

            pb.IsCycleStart = (_step.IsCycleStart ? 1 : 0);

            BTSCS.ProtocBarcode pb1 = pb.Build();
            MemoryStream r = new MemoryStream();
            pb1.WriteTo(r);

            // Example: a 9000-byte message yields packets of 4000, 4000 and 1000 bytes with
            // ProtoIndex 0, 1 and 2. The last len is clipped to the 1000 bytes that remain.
            long pos = 0;
            r.Seek(0, SeekOrigin.Begin);

            PacketSendBarcode760 bts = null;
            uint index = 0;
            while (pos < r.Length)
            {
                bts = new PacketSendBarcode760();
                bts.DevType = DevType;
                bts.DevID = DevID;

                int len = 4000;

                if (pos + len > r.Length)
                {
                    len = (int)(r.Length - pos);
                }

                byte[] readBuf = new byte[len];
                r.Read(readBuf, 0, len);
                bts.ListBuf.AddRange(readBuf);
                // Every packet is first marked as a data packet. Only the final one is relabelled
                // as the end packet after the loop.
                bts.ProtoEndFlag = PacketSendBarcode760.SubPackageFlag.subFlagData;
                bts.ProtoIndex = index++;
                _listBarcodeCmd.Add(bts);
                pos += len;
            }

            // An empty serialized message produces no packets. bts stays null and there is no end
            // packet to mark.
            if (bts != null)
            {
                bts.ProtoEndFlag = PacketSendBarcode760.SubPackageFlag.subFlagEnd;
            }
        }

        protected void SendMap()
        {
            // The log lists each map entry as unit-channel-aux channel-real channel. The whole
            // _listMap is attached to one packet.
            string strMsg = String.Format("{0}-{1}发送映射,GUID:{2},映射(单元-通道-辅助通道-真实通道):", (Common.DevType.type)_devType, _devID, StrChg.BufToStr16(_guid, false));
            PacketSendChlMap70 bts = new PacketSendChlMap70();
            bts.DevType = _devType;
            bts.DevID = _devID;
            bts.UnitID = _unitID;
            bts.Guid = _guid;
            bts.ListMap = _listMap;
            for (int i = 0; i < _listMap.Count; ++i)
            {
                strMsg += String.Format("{0}-{1}-{2}-{3}  ", 
                    _listMap[i].UnitIDMap, _listMap[i].ChlIDMap, _listMap[i].AuxChlIDMap , _listMap[i].RealChlID);
            }
            LogFile.LogHit(strMsg);
            SendNetWork.SendCmd(bts);
        }
        protected void SendAux()
        {
            LogFile.LogHit($"设备:{ (Common.DevType.type)DevType}-{DevID} 发送辅助信息,GUID:{StrChg.BufToStr16(_guid, false)}");

            PacketSendBgsAux bts = new PacketSendBgsAux();
            bts.DevType = _devType;
            bts.DevID = _devID;
            bts.UnitID = _unitID;

            bts.Guid = _guid;
            bts.ChannelID = _channel;
            SendNetWork.SendCmd(bts);
        }
        protected void SendDBC()
        {           
            try
            {
                // The bounds check lets an empty DBC list be skipped. With 0 packets, SendNextCmd
                // raises _dbcIndex to 1, which is >= 0, so the stage moves on to Smbus and that
                // stage is sent immediately.
                if (ListDBCCmd.Count > _dbcIndex)
                {
                    LogFile.LogHit($"设备:{(Common.DevType.type)DevType}-{DevID} 发送DBC,分包序号:{_dbcIndex + 1},GUID:{StrChg.BufToStr16(_guid, false)}");

                    SendNetWork.SendCmd(ListDBCCmd[_dbcIndex]);
                }
                else
                {
                    LogFile.LogHit($"设备:{(Common.DevType.type)DevType}-{DevID} 发送DBC个数为{ListDBCCmd.Count},分包序号:{_dbcIndex + 1}");

                    // Recursive advance: SendNextCmd calls SendCurrCmd for the next stage, so
                    // control returns here only after that stage has been sent.
                    SendNextCmd();
                }
            }
            catch (Exception ex)
            {
                // Exceptions from sending or advancing are logged and swallowed, so the caller
                // sees a normal return.
                LogFile.LogErr($"SendDBC 函数异常:{ex.Message}");
            }
            
        }
        protected void SendSmbus()
        {
            try
            {
                // Same skip logic as DBC: an empty SMBUS list passes straight on to the Step
                // stage.
                if (ListSmbusCmd.Count > _SmbusIndex)
                {
                    LogFile.LogHit($"设备:{(Common.DevType.type)DevType}-{DevID} 发送SMBUS,分包序号:{_SmbusIndex + 1},GUID:{StrChg.BufToStr16(_guid, false)}");

                    SendNetWork.SendCmd(ListSmbusCmd[_SmbusIndex]);
                }
                else
                {
                    LogFile.LogHit($"设备:{(Common.DevType.type)DevType}-{DevID} 发送SMBUS个数为{ListSmbusCmd.Count},分包序号:{_SmbusIndex + 1}");

                    SendNextCmd();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr($"SendSmbus(){ex.Message}");
            }
        }
        public virtual bool SetStep(Step step, Device dev)
        {
            // Encodes the step into per-entry byte lists, then packs those lists into
            // PacketSendStep76 packets of at most 1000 data bytes.
            _step = step;
            List<List<byte>> listData = new List<List<byte>>();
            step.EncodeBts70(listData, this.CurrRange, dev);


            PacketSendStep76 bts = new PacketSendStep76();
            bts.DevType = DevType;
            bts.DevID = DevID;
            bts.UnitID = UnitID;

            bts.Guid = Guid;
            bts.ChannelID = ChannelID;
            bts.StepCount = (ushort)_step.ListStep.Count;
            // The first packet is added even when listData is empty. In that case it ends up as
            // the only packet, with CurrStepCount 0 and EndFlag 2.
            _listStepCmd.Add(bts);
            int count = 0;
            for (int i = 0; i < listData.Count; ++i)
            {
                // A new packet starts only when the current one already holds data and adding the
                // entry would exceed 1000 bytes. An entry larger than 1000 bytes therefore still
                // goes whole into an empty packet. Example: entries of 400, 400 and 300 bytes give
                // one packet of 800 bytes and a second of 300, because 800 + 300 = 1100 is over
                // the limit.
                if (bts.ListStepData.Count != 0 && (bts.ListStepData.Count + listData[i].Count > 1000))
                {
                    bts = new PacketSendStep76();
                    bts.DevType = DevType;
                    bts.DevID = DevID;
                    bts.UnitID = UnitID;

                    bts.Guid = Guid;
                    bts.ChannelID = ChannelID;
                    bts.StepCount = (ushort)_step.ListStep.Count;
                    _listStepCmd.Add(bts);
                }
                bts.CurrStepCount++;
                // Each packet that receives data is marked 1. After the loop only the last packet
                // is changed to 2.
                bts.EndFlag = 1;
                bts.ListStepData.AddRange(listData[i]);
                count += listData[i].Count;
            }
            bts.EndFlag = 2;
            // Index is 1-based across the whole _listStepCmd, so packets left from an earlier call
            // are renumbered as well. Every packet carries the same StepFileLen, which is the
            // total encoded bytes of this call.
            for (int i = 0; i < _listStepCmd.Count; ++i)
            {
                ((PacketSendStep76)_listStepCmd[i]).Index = (ushort)(i + 1);
                ((PacketSendStep76)_listStepCmd[i]).StepFileLen = (uint)count;
            }
            return true;
        }

        /// <summary>
        /// Returns true with no effect here; it is virtual so derived classes can add step default
        /// settings.
        /// </summary>
        public virtual bool SetStepDefSetting() 
        {
            return true;        
        }
        protected virtual void SendSimFile()
        {
            // Skips this stage by advancing and sending the next stage immediately. The resend
            // counter is reset because SendCmd is used.
            NextProgress();
            SendCmd();
        }

        protected virtual void SendGuidFile()
        {
            NextProgress();
            SendCmd();
        }
        protected virtual void SendGlobalPrt()
        {
            NextProgress();
            SendCmd();
        }
        protected void SendStep()
        {
            // Like the barcode log, this prints the 0-based cursor.
            LogFile.LogHit($"设备:{ (Common.DevType.type)DevType}-{DevID} 发送工步，分包序号:{_stepIndex},GUID:{StrChg.BufToStr16(_guid, false)}");

            SendNetWork.SendCmd(_listStepCmd[_stepIndex]);
        }

        protected void SendParal()
        {
            // An empty or finished parallel list goes straight on to TempBoxMap through
            // SendNextCmd.
            if (_paralIndex >= _listParalChl.Count)
            {
                SendNextCmd();
                return;
            }
            List<Channel> listChl = _listParalChl[_paralIndex];
            LogFile.LogHit(String.Format("设备:{0}-{1} 发送并联", (Common.DevType.type)DevType, DevID));
            BTSCS.PacketSetParal bts = new PacketSetParal();
            bts.DevType = _devType;
            bts.DevID = _devID;
            bts.UnitID = _unitID;
            bts.Guid = _guid;
            // The first channel of the group is sent as the main channel. Every channel in the
            // group, including the first, is also added to ListParalChl.
            bts.ParalMainUnit = listChl[0].UnitID;
            bts.ParalMainChl = (byte)listChl[0].ChlID;
            foreach (Channel chl in listChl)
            {
                BTSCS.UnitChl uc = new BTSCS.UnitChl();
                uc.UnitID = chl.UnitID;
                uc.ChlID = (byte)chl.ChlID;
                bts.ListParalChl.Add(uc);
            }
            SendNetWork.SendCmd(bts);
        }
        protected virtual void SendTempBoxMap()
        {
            NextProgress();
            SendCmd();
        }
        protected virtual void SendStart()
        {
            PacketSendStart70 bts = new PacketSendStart70();
            bts.DevType = _devType;
            bts.DevID = _devID;
            bts.UnitID = _unitID;

            bts.Guid = _guid;
            bts.ChannelID = _channel;
            bts.StepID = (ushort)_step.StartStepID;
            if (!string.IsNullOrWhiteSpace(_step.BatteryMass))
            {
                // Battery mass is set only when given. The display value is sent both as a UInt32
                // and as the raw value.
                bts.BatteryMass = Common.BTS.ToUInt32(SystemUnit.ToDisplayValue(_step.BatteryMass, Unit.UnitIndex.BMVol));
                bts.BatteryMassF = SystemUnit.ToDisplayValue(_step.BatteryMass, Unit.UnitIndex.BMVol);
            }
            bts.Creator = StrChg.UnicodeToUtf8(_step.Creator);
            if (string.IsNullOrWhiteSpace(_step.SN))
            {
                // A missing serial number is replaced by a timestamp and stored back into the
                // Step, so the log below and later reads show the generated value.
                _step.SN = System.DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss");
            }
            bts.SN = StrChg.UnicodeToUtf8(_step.SN);
            bts.Info = StrChg.UnicodeToUtf8(_step.Remark);
            LogFile.LogHit($"{(Common.DevType.type)_devType}-{_devID} 发送启动指令,GUID:{StrChg.BufToStr16(_guid, false)},起始工步号:{bts.StepID},比容量质量:{bts.BatteryMassF},创建者:{_step.Creator}, 批号:{_step.SN}, 备注信息:{_step.Remark}");
            SendNetWork.SendCmd(bts);
        }

        private string _errCode = string.Empty;
        public string ErrCode { get => _errCode; set => _errCode = value; }
    }
}
