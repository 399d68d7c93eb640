/*
 * Builds start commands from generated steps and decodes what they produce, checking that steps,
 * limits and conditions come back unchanged. Start76, Start80 and Start85 subclass the command
 * types only to expose their protected packet and file lists, passing null to the base
 * constructor. MakeStep gives alternating CCChg and Rest items whose limit currents 1000, 1001 and
 * so on tell the steps apart. Other tests round-trip single items through ProtoStep, StepXml or
 * the server's SqlStep rows, and the last checks SysGlobalPrt's encoded layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BTSCS;
using BTSPLUS;
using Common;
using Network;
using Proto;
using Xunit;

namespace Network.Tests
{
    /// <summary>
    /// A step file on its way to a cabinet: the binary step records of the 70/80 starts, packed
    /// into numbered step blocks, the 80 start's condition files, and the Plus start's TStepInfo
    /// read back from the server's step rows.
    /// </summary>
    public class StepStartTests
    {
        private class Start76 : CmdStart76
        {
            public Start76() : base(null) { }
            public List<PacketSendEx> Blocks { get { return _listStepCmd; } }
        }

        private class Start80 : CmdStart80
        {
            public Start80() : base(null) { }
            public List<PacketSendEx> Blocks { get { return _listStepCmd; } }
            public List<PacketSendZwjFile> CndFiles { get { return _listCndFile; } }
        }

        private class Start85 : CmdStart85
        {
            public Start85() : base(null) { }
            public List<PacketPlus> StepPackets { get { return _listStepCmd; } }
        }

        /// <summary>
        /// Step IDs start at 1, even indexes are CCChg and odd ones Rest, and limitCurr is 1000
        /// plus the index; index 2 gives StepID 3, CCChg and "1002".
        /// </summary>
        private static Common.Step MakeStep(int count)
        {
            Common.Step step = new Common.Step();
            for (int i = 0; i < count; i++)
            {
                StepItem item = new StepItem();
                item.StepID = i + 1;
                item.StepTypee = i % 2 == 0 ? Common.StepType.type.CCChg : Common.StepType.type.Rest;
                item.Limit.limitCurr = (1000 + i).ToString();
                item.Limit.cutoffVolt = "4200";
                item.Limit.limitTime = "3600";
                step.ListStep.Add(item);
            }
            return step;
        }

        /// <summary>
        /// Fifteen steps must split into 2 blocks of at most 1000 data bytes each. Every block
        /// carries its 1-based Index, the total data length, the step count, and an EndFlag of 1,
        /// or 2 on the last block.
        /// </summary>
        [Fact]
        public void StepFileGoesOutInNumberedBlocksThatGiveTheStepsBack()
        {
            Common.Step step = MakeStep(15);
            Start76 cmd = new Start76();
            cmd.DevType = 24;
            cmd.DevID = 1;
            Assert.True(cmd.SetStep(step, new Device { DevType = Common.DevType.type.BTS8H200A }));

            // Cast throws if any queued block is not a PacketSendStep76.
            List<PacketSendStep76> blocks = cmd.Blocks.Cast<PacketSendStep76>().ToList();
            Assert.Equal(2, blocks.Count);
            // total is the length of the whole step file, the sum of all blocks' data, and every
            // block must report it as StepFileLen.
            int total = blocks.Sum(b => b.ListStepData.Count);
            for (int i = 0; i < blocks.Count; i++)
            {
                Assert.True(blocks[i].ListStepData.Count <= 1000);
                Assert.Equal(i + 1, blocks[i].Index);
                Assert.Equal((uint)total, blocks[i].StepFileLen);
                Assert.Equal(15, blocks[i].StepCount);
                Assert.Equal(i == blocks.Count - 1 ? 2 : 1, blocks[i].EndFlag);
            }

            // The last block crosses the wire and is read back whole.
            List<byte> wire = new List<byte>();
            // Decode must consume exactly the encoded byte count and restore the index, file
            // length and data.
            blocks[1].Encode(wire);
            PacketSendStep76 received = new PacketSendStep76();
            Assert.Equal(wire.Count, received.Decode(wire.ToArray()));
            Assert.Equal(2, received.Index);
            Assert.Equal((uint)total, received.StepFileLen);
            Assert.Equal(blocks[1].ListStepData, received.ListStepData);

            // The blocks' data joined in order is the step file. Decoding 15 records from it at
            // scale 1 must end with index at the data's length, so no bytes are left after the
            // last record.
            List<byte> data = blocks.SelectMany(b => b.ListStepData).ToList();
            int index = 0;
            for (int i = 0; i < 15; i++)
            {
                StepItem back = new StepItem();
                Guid cndFile;
                // index is passed by ref and moves past each record as it is decoded.
                back.DecodeBts(data, 1, false, ref index, out cndFile);
                Assert.Equal(i + 1, back.StepID);
                Assert.Equal(step.ListStep[i].StepTypee, back.StepTypee);
                Assert.Equal((1000 + i).ToString(), back.Limit.limitCurr);
                Assert.Equal("4200", back.Limit.cutoffVolt);
                Assert.Equal("3600", back.Limit.limitTime);
                // cutoffCurr was never set, and it comes back as an empty string.
                Assert.Equal("", back.Limit.cutoffCurr);
            }
            Assert.Equal(data.Count, index);
        }

        /// <summary>
        /// The Plus start must put the whole step file and its StartStepID into one PacketPlus
        /// whose body parses as TPacketStepData.
        /// </summary>
        [Fact]
        public void PlusStartCarriesTheStepFileAsItsStepMessage()
        {
            Common.Step step = MakeStep(3);
            step.StartStepID = 2;
            Start85 cmd = new Start85();
            cmd.DevType = 30;
            cmd.DevID = 1;
            cmd.Step = step;
            // SetCmds builds the packet list from the Step, DevType and DevID set above.
            cmd.SetCmds();

            PacketPlus packet = cmd.StepPackets.Single();
            List<byte> wire = new List<byte>();
            packet.Encode(wire);
            PacketPlus received = new PacketPlus(0);
            // Decode parses the body through ParseProto, so the message type is supplied here
            // first.
            received.ParseProto += TPacketStepData.ParseFrom;
            Assert.Equal(wire.Count, received.Decode(wire.ToArray()));
            Assert.Equal(516, Packet.GetCmdPlusExFromData(wire.ToArray()));

            TPacketStepData data = (TPacketStepData)received.Proto;
            Assert.Equal(2u, data.StartStepID);
            Assert.Equal(3, data.StepInfoCount);
            for (int i = 0; i < 3; i++)
            {
                StepItem back = new StepItem();
                ProtoStep.StepItemFromProto(data.StepInfoList[i], back, 0);
                Assert.Equal((uint)(i + 1), data.StepInfoList[i].StepID);
                // Limits are compared as numbers to 3 decimals rather than as text, so only their
                // values must survive the proto form.
                Assert.Equal(1000 + i, double.Parse(back.Limit.limitCurr), 3);
                Assert.Equal(4200, double.Parse(back.Limit.cutoffVolt), 3);
            }
        }

        /// <summary>
        /// Common.Step.CurrScale gives 1000 for this device with -1 as the first argument. Reading
        /// the record back at scale 1 shows the stored current, 1000 / 1000 = 1, while scale 1000
        /// restores "1000" and the cutoff current "50".
        /// </summary>
        [Fact]
        public void CurrentsGoInTheChannelsCurrentScale()
        {
            Common.Step step = MakeStep(1);
            step.ListStep[0].Limit.cutoffCurr = "50";
            Device older = new Device { DevType = Common.DevType.type.BTS8H200A };
            List<List<byte>> records = new List<List<byte>>();
            step.EncodeBts70(records, -1, older);

            double scale = Common.Step.CurrScale(-1, older);
            Assert.Equal(1000, scale);
            int index = 0;
            Guid cndFile;
            StepItem back = new StepItem();
            back.DecodeBts(records[0], 1, false, ref index, out cndFile);
            Assert.Equal("1", back.Limit.limitCurr);
            // At scale 1 the voltage still reads "4200", so the current scale does not touch it.
            Assert.Equal("4200", back.Limit.cutoffVolt);

            // index is reset so the same record is decoded again from its start.
            index = 0;
            back = new StepItem();
            back.DecodeBts(records[0], scale, false, ref index, out cndFile);
            Assert.Equal("1000", back.Limit.limitCurr);
            Assert.Equal("50", back.Limit.cutoffCurr);
        }

        /// <summary>
        /// An 80 start with one ordinary and one DBC condition must put a condition-file GUID in
        /// the step record. The conditions must go out as a separate file under that GUID.
        /// </summary>
        [Fact]
        public void ConditionsOfAn80StartTravelAsTheStepsConditionFile()
        {
            Common.Step step = MakeStep(1);
            StepItem item = step.ListStep[0];
            item.Limit.ListCondition.Add(new ConditionStep
            {
                ConditionType = ConditionStep.type.IfDuration,
                CompareType = CompareBase.compareType.LargerEqual,
                JumpLine = (ConditionStep.jumpType)3,
                Value = 12.5,
                AuxID = 2,
            });
            item.Limit.ListDBC.Add(new DBCcndStep
            {
                CompareType = CompareBase.compareType.Less,
                JumpLine = ConditionStep.jumpType.stepEnd,
                Value = 3.25,
                DBCmessage = "BMS_1",
                DBCsignal = "CellVoltMax",
            });
            Start80 cmd = new Start80();
            Assert.True(cmd.SetStep(step, new Device { DevType = Common.DevType.type.BTS8H200A }));

            // One step fits in a single block, so its Index is 1 and the file length equals this
            // block's data.
            PacketSendStep80 block = (PacketSendStep80)cmd.Blocks.Single();
            Assert.Equal(1, block.Index);
            Assert.Equal((uint)block.ListStepData.Count, block.StepFileLen);
            int index = 0;
            Guid cndFile;
            StepItem back = new StepItem();
            // With the condition flag true, the decode returns 2 for this step and outputs the
            // condition file's GUID.
            Assert.Equal(2, back.DecodeBts(block.ListStepData, 1, true, ref index, out cndFile));

            // The file: head, the 33-byte records, and its CRC32, sent under the GUID the step names.
            Assert.Equal(3, cmd.CndFiles.Count);
            Assert.All(cmd.CndFiles, f => Assert.Equal(cndFile.ToByteArray(), f.Guid));
            // The middle part holds two records of CndRecordLen bytes, decoded below as the
            // ordinary condition and then the DBC one.
            List<byte> records = cmd.CndFiles[1].FileData.ToList();
            Assert.Equal(2 * StepItem.CndRecordLen, records.Count);
            // The last part must equal BitConverter's bytes of the CRC32 computed over the record
            // bytes.
            Crc32 crc = new Crc32();
            crc.CalcCrc32(records.ToArray(), 0);
            Assert.Equal(BitConverter.GetBytes(crc.Get()), cmd.CndFiles[2].FileData);

            int pos = 0;
            // pos is advanced by ref; after the first record it sits at CndRecordLen, where the
            // DBC record starts.
            ConditionStep cnd = back.DecodeCondition(records, 1, ref pos);
            Assert.Equal(StepItem.CndRecordLen, pos);
            Assert.Equal(ConditionStep.type.IfDuration, cnd.ConditionType);
            Assert.Equal(CompareBase.compareType.LargerEqual, cnd.CompareType);
            Assert.Equal(3, (int)cnd.JumpLine);
            Assert.Equal(12.5, cnd.Value);
            Assert.Equal(2, cnd.AuxID);
            // The condition's GUID crosses the file unchanged and is a set value, not Guid.Empty.
            Assert.Equal(item.Limit.ListCondition[0].GUID, cnd.GUID);
            Assert.NotEqual(Guid.Empty, cnd.GUID);

            DBCcndStep dbc = back.DecodeDBCCondition(records, 1, ref pos);
            Assert.Equal(records.Count, pos);
            // ConditionType was never set on the input, yet the DBC record decodes as Dbc.
            Assert.Equal(ConditionStep.type.Dbc, dbc.ConditionType);
            Assert.Equal(ConditionStep.jumpType.stepEnd, dbc.JumpLine);
            Assert.Equal(3.25, dbc.Value);
            Assert.Equal("BMS_1", dbc.DBCmessage);
            Assert.Equal("CellVoltMax", dbc.DBCsignal);
        }

        /// <summary>
        /// A condition expression with an unclosed bracket makes SetStep return false and leaves an
        /// error text in ErrCode.
        /// </summary>
        [Fact]
        public void StartWithAnExpressionThatDoesNotBuildIsRefused()
        {
            Common.Step step = MakeStep(1);
            step.ListStep[0].Limit.ListCondition.Add(new ConditionStep
            {
                ConditionType = ConditionStep.type.typeExpression,
                Expression = "(V > 3.2",
            });
            Start80 cmd = new Start80();
            Assert.False(cmd.SetStep(step, null));
            Assert.False(string.IsNullOrEmpty(cmd.ErrCode));

            string err = "";
            // Complit returns null for an unbalanced expression and an object for a valid one; err
            // is passed by ref.
            Assert.Null(ExpressionFile.Complit("V > 3.2)", ref err));
            Assert.NotNull(ExpressionFile.Complit("(V > 3.2) && (I < 1)", ref err));
        }

        /// <summary>
        /// The rows arrive out of order, and only the StepID 1 row carries step data, as
        /// URL-encoded proto bytes. StepFromProto must put step 1 first, decode its data and take
        /// StepFileName from the row.
        /// </summary>
        [Fact]
        public void PlusStepComesBackFromTheServersStepRow()
        {
            StepItem item = new StepItem();
            item.StepTypee = Common.StepType.type.CCChg;
            item.Limit.limitCurr = "1500";
            item.Limit.cutoffVolt = "4200";
            item.Limit.limitTime = "3600";
            item.Prt.prtVoltH = "4300";
            item.Limit.ListCondition.Add(new ConditionStep
            {
                ConditionType = ConditionStep.type.IfDuration,
                CompareType = CompareBase.compareType.Less,
                JumpLine = (ConditionStep.jumpType)2,
                Value = 30,
            });
            // The item is turned into the proto bytes a step row holds before URL encoding.
            byte[] stepData = ProtoStep.StepItemToProto(item, 0).Build().ToByteArray();

            List<SqlStep> rows = new List<SqlStep>
            {
                new SqlStep { StepID = 2, StepType = (byte)Common.StepType.type.Rest },
                new SqlStep { StepID = 1, StepType = (byte)item.StepTypee, StepData = ProtoStep.UrlEncodeBytes(stepData), StepFileName = "cell.xml" },
            };
            Common.Step step = new Common.Step();
            ProtoStep.StepFromProto(rows, 0, Common.DevType.type.BTS8H200A, step);

            Assert.Equal("cell.xml", step.StepFileName);
            Assert.Equal(2, step.ListStep.Count);
            StepItem back = step.ListStep[0];
            Assert.Equal(1, back.StepID);
            Assert.Equal(Common.StepType.type.CCChg, back.StepTypee);
            Assert.Equal(1500, double.Parse(back.Limit.limitCurr), 3);
            Assert.Equal(4200, double.Parse(back.Limit.cutoffVolt), 3);
            Assert.Equal(3600, double.Parse(back.Limit.limitTime), 3);
            Assert.Equal(4300, double.Parse(back.Prt.prtVoltH), 3);
            ConditionStep cnd = back.Limit.ListCondition.Single();
            Assert.Equal(ConditionStep.type.IfDuration, cnd.ConditionType);
            Assert.Equal(CompareBase.compareType.Less, cnd.CompareType);
            Assert.Equal(2, (int)cnd.JumpLine);
            Assert.Equal(30, cnd.Value, 3);
            // The row without data still yields a step carrying the row's Rest type.
            Assert.Equal(Common.StepType.type.Rest, step.ListStep[1].StepTypee);
        }

        /// <summary>
        /// Protection values set under Atl.Safe, Telletia and Prt must survive StepItemToProto and
        /// then StepItemFromProto. The V3_1, T1 and V1 values set under Atl.Safe are read back
        /// under Telletia.Safe.
        /// </summary>
        [Fact]
        public void StepProtectionLimitsGoOutWithTheirOwnValues()
        {
            StepItem item = new StepItem();
            item.StepTypee = Common.StepType.type.CCChg;
            item.Limit.limitCurr = "1000";
            item.Atl.Safe.V1 = new SecondGroupV1 { DV = 50, ErrCount = 7, Time = 9 };
            item.Atl.Safe.V3_1 = new SecondGroupV3 { CapH = 2000, CapL = 500, DV = 20, ErrCount = 2, Time = 4 };
            item.Atl.Safe.T1 = new SecondGroupT1 { DT = 3, ErrCount = 1, Time = 6 };
            item.Telletia.Safe.FreeVoltRise = "100";
            item.Telletia.Whole.pressureLeakageRateTime = "30000";
            item.Telletia.Whole.vacuumTime = "60000";
            item.Prt.VoltIntervalDiff = new VoltIntervalDiffParam { RecordTime = 5000, IntervalTime = 20000, DiffVolt = 150 };

            StepItem back = new StepItem();
            ProtoStep.StepItemFromProto(ProtoStep.StepItemToProto(item, 0).Build(), back, 0);

            Assert.Equal(2000ul, back.Telletia.Safe.V3_1.CapH);
            Assert.Equal(500ul, back.Telletia.Safe.V3_1.CapL);
            Assert.Equal(1, back.Telletia.Safe.T1.ErrCount);
            Assert.Equal(6u, back.Telletia.Safe.T1.Time);
            Assert.Equal(7, back.Telletia.Safe.V1.ErrCount);
            Assert.Equal(100, double.Parse(back.Telletia.Safe.FreeVoltRise), 3);
            // FreeTempRise was never set and comes back as an empty string.
            Assert.Equal("", back.Telletia.Safe.FreeTempRise);
            Assert.Equal(30000, double.Parse(back.Telletia.Whole.pressureLeakageRateTime), 3);
            Assert.Equal(60000, double.Parse(back.Telletia.Whole.vacuumTime), 3);
            Assert.Equal(20000, back.Prt.VoltIntervalDiff.IntervalTime, 3);
            Assert.Equal(150, back.Prt.VoltIntervalDiff.DiffVolt, 3);
        }

        /// <summary>
        /// TelletiaPrtSafe's FTL1 and FP4 groups must survive a StepXml round trip through an
        /// element named Safe.
        /// </summary>
        [Fact]
        public void StepFileKeepsThePpmSlotsTheProtocolFillsByRef()
        {
            TelletiaPrtSafe safe = new TelletiaPrtSafe();
            safe.FTL1 = new SecondGroupFT1 { TempH = 60, TempL = 10, Time = 5 };
            safe.FP4 = new SecondGroupFP4 { Press = 120, Time = 3 };

            TelletiaPrtSafe back = StepXml.FromElement<TelletiaPrtSafe>(StepXml.ToElement("Safe", safe));

            Assert.Equal(60, back.FTL1.TempH);
            Assert.Equal(10, back.FTL1.TempL);
            Assert.Equal(5u, back.FTL1.Time);
            Assert.Equal(120, back.FP4.Press);
        }

        /// <summary>
        /// With only FixErrVoltH and ZeroRecord set, Encode must write a mask of the limits given,
        /// ten float slots and then ZeroRecord.
        /// </summary>
        [Fact]
        public void GlobalProtectionSendsOnlyTheLimitsGiven()
        {
            SysGlobalPrt prt = new SysGlobalPrt();
            prt.FixErrVoltH = "4500";
            prt.ZeroRecord = 7;
            List<byte> data = new List<byte>();
            prt.Encode(data, null);

            // A 4-byte mask, plus 10 floats of 4 bytes, plus a 4-byte ZeroRecord makes 48 bytes.
            Assert.Equal(4 + 10 * 4 + 4, data.Count);
            // Only bit 2 is set, value 4, marking the slot that FixErrVoltH fills.
            Assert.Equal(1u << 2, BitConverter.ToUInt32(data.ToArray(), 0));
            // Slot 0 at offset 4 stays 0 because no limit was given for it; slot 2 sits at 4 + 2 *
            // 4 = 12.
            Assert.Equal(0f, BitConverter.ToSingle(data.ToArray(), 4));
            Assert.NotEqual(0f, BitConverter.ToSingle(data.ToArray(), 4 + 2 * 4));
            // ZeroRecord follows the ten slots, at offset 4 + 40 = 44.
            Assert.Equal(7u, BitConverter.ToUInt32(data.ToArray(), 44));
        }
    }
}
