/*
 * Checks the generated protobuf classes for the step, real-time and channel-map packets through
 * the Google.ProtocolBuffers builder API. It covers round trips through bytes, exact wire bytes
 * and reading packed repeated fields. It also covers keeping unknown fields and refusing an unset
 * required field. Messages are filled through builders and frozen by Build, and parsing goes
 * through each type's static ParseFrom. Equality between a sent and a parsed message compares
 * their fields.
 */
using System;
using BTSPLUS;
using Google.ProtocolBuffers;
using Xunit;

namespace BTSPLUS.Tests
{
    public class ProtoMessageTests
    {
        [Fact]
        public void StepMessageRoundTrips()
        {
            TStepInfo.Builder step = TStepInfo.CreateBuilder();
            step.StepID = 1;
            step.StepIndex = 1;
            step.StepType = TStepType.stCCCVC;
            // Step settings hold their values in wrapper messages, so a set value is a present
            // submessage and an unset one can be told apart from zero.
            step.StepSet = TProtoStepSet.CreateBuilder()
                .SetCurrent(google.protobuf.FloatValue.CreateBuilder().SetValue(1.5f))
                .SetVoltage(google.protobuf.FloatValue.CreateBuilder().SetValue(4.2f))
                .Build();
            step.StepCut = TProtoStepCutoff.CreateBuilder()
                .SetTime(google.protobuf.UInt64Value.CreateBuilder().SetValue(3600000UL))
                .SetCapacity(google.protobuf.DoubleValue.CreateBuilder().SetValue(2.5))
                .Build();
            step.StepProtect = TProtoStepProtect.CreateBuilder()
                .SetVolUpper(google.protobuf.FloatValue.CreateBuilder().SetValue(4.25f))
                .AddVolDescendErrorCount(3)
                .Build();
            step.SubStepRemark = "remark";
            TPacketStepData.Builder packet = TPacketStepData.CreateBuilder();
            packet.Guid = ByteString.CopyFrom(new byte[] { 1, 2, 3, 4 });
            packet.StartStepID = 1;
            packet.AddStepInfo(step.Build());
            // The second step sets no StepSet, which the receiver sees through HasStepSet.
            packet.AddStepInfo(TStepInfo.CreateBuilder().SetStepID(2).SetStepType(TStepType.stEND));
            TPacketStepData sent = packet.Build();

            // Serialize, then parse: the parsed packet must equal the sent one field for field.
            TPacketStepData received = TPacketStepData.ParseFrom(sent.ToByteArray());

            Assert.Equal(sent, received);
            Assert.Equal(2, received.StepInfoCount);
            Assert.Equal(TStepType.stCCCVC, received.StepInfoList[0].StepType);
            Assert.Equal(4.2f, received.StepInfoList[0].StepSet.Voltage.Value);
            Assert.Equal(3600000UL, received.StepInfoList[0].StepCut.Time.Value);
            // The repeated VolDescendErrorCount keeps its single value at index 0.
            Assert.Equal(3u, received.StepInfoList[0].StepProtect.GetVolDescendErrorCount(0));
            Assert.Equal("remark", received.StepInfoList[0].SubStepRemark);
            Assert.False(received.StepInfoList[1].HasStepSet);
        }

        [Fact]
        public void RealTimeDataRoundTrips()
        {
            // StepRunTime is set above the 32-bit range, so the 64-bit field is exercised. ChgCap
            // is left unset, so HasChgCap can be checked false after parsing.
            TProtoMainRt main = TProtoMainRt.CreateBuilder()
                .SetCycleNo(2)
                .AddStepNo(5).AddStepNo(6)
                .SetStepType(TStepType.stCCD)
                .SetChStatus(TChStatus.esTesting)
                .SetStepRunTime(123456789012UL)
                .SetVoltage(3.65f)
                .SetCurrent(-1.25f)
                .SetDchgCap(0.75)
                .AddLogValue(25.5f)
                .Build();
            TPacketRtData sent = TPacketRtData.CreateBuilder()
                .AddRtData(TProtoOneRt.CreateBuilder().SetChNo(7).SetMainRt(main)
                    .AddAuxRt(TProtoAuxRt.CreateBuilder().SetAuxChNo(1).SetValue(26.5f)))
                .Build();

            // Parsing from a ByteString rather than a byte array covers the other input overload.
            TPacketRtData received = TPacketRtData.ParseFrom(sent.ToByteString());

            Assert.Equal(sent, received);
            TProtoMainRt rt = received.GetRtData(0).MainRt;
            Assert.Equal(7u, received.GetRtData(0).ChNo);
            Assert.Equal(new uint[] { 5, 6 }, rt.StepNoList);
            Assert.Equal(TChStatus.esTesting, rt.ChStatus);
            Assert.Equal(123456789012UL, rt.StepRunTime);
            Assert.Equal(-1.25f, rt.Current);
            Assert.Equal(0.75, rt.DchgCap);
            Assert.False(rt.HasChgCap);
        }

        [Fact]
        public void EncodesTheStandardWireBytes()
        {
            // ChNo is set after MainRt, yet the bytes list fields by field number. StepNo goes out
            // unpacked, one tag per value, and 300 takes two varint bytes.
            TPacketRtData packet = TPacketRtData.CreateBuilder()
                .AddRtData(TProtoOneRt.CreateBuilder()
                    .SetMainRt(TProtoMainRt.CreateBuilder()
                        .SetCycleNo(3)
                        .AddStepNo(1).AddStepNo(300)
                        .SetStepType(TStepType.stREST)
                        .SetVoltage(3.5f))
                    .SetChNo(2))
                .Build();

            // TProtoMainRt: CycleNo (2, varint) 10 03; StepNo (3) 18 01, 18 AC 02; StepType (4) 20 04;
            // Voltage (7, fixed32) 3D 00 00 60 40 -> 14 bytes. TProtoOneRt: MainRt (1) 0A 0E ..., ChNo (5) 28 02.
            // TPacketRtData: RtData (1) 0A 12 ...
            byte[] expected =
            {
                0x0A, 0x12,
                0x0A, 0x0E,
                0x10, 0x03, 0x18, 0x01, 0x18, 0xAC, 0x02, 0x20, 0x04, 0x3D, 0x00, 0x00, 0x60, 0x40,
                0x28, 0x02,
            };
            // SerializedSize must agree with the bytes written, because the length prefix of each
            // nested message comes from it.
            Assert.Equal(expected, packet.ToByteArray());
            Assert.Equal(expected.Length, packet.SerializedSize);
        }

        [Fact]
        public void ReadsPackedRepeatedFieldsOfAProto3Peer()
        {
            // StepNo (3) sent packed: 1A 03 01 AC 02; LogValue (23) packed: BA 01 04 00 00 C8 41.
            byte[] packed = { 0x1A, 0x03, 0x01, 0xAC, 0x02, 0xBA, 0x01, 0x04, 0x00, 0x00, 0xC8, 0x41 };

            TProtoMainRt rt = TProtoMainRt.ParseFrom(packed);

            Assert.Equal(new uint[] { 1, 300 }, rt.StepNoList);
            Assert.Equal(new float[] { 25f }, rt.LogValueList);
        }

        [Fact]
        public void KeepsFieldsItDoesNotKnow()
        {
            // ChlType (5) = 1, then field 9 (varint 150) and field 10 (bytes "ab"), which TProtoChlMap83 does not declare.
            byte[] newer = { 0x28, 0x01, 0x48, 0x96, 0x01, 0x52, 0x02, 0x61, 0x62 };

            // Fields 9 and 10 are unknown to TProtoChlMap83 but are kept, so writing the message
            // back yields the same bytes.
            TProtoChlMap83 map = TProtoChlMap83.ParseFrom(newer);

            Assert.Equal(1u, map.ChlType);
            Assert.Equal(newer, map.ToByteArray());
        }

        [Fact]
        public void RequiredFieldLeftUnsetFailsTheBuild()
        {
            // The builder leaves at least one required field unset.
            BTSCS.ProtocJump83.Builder jump = BTSCS.ProtocJump83.CreateBuilder().SetDevType(1).SetDevID(2).SetChannel(3);

            // Build refuses a message with a required field missing. BuildPartial skips that
            // check, so parsing its bytes fails instead.
            Assert.Throws<UninitializedMessageException>(() => jump.Build());
            Assert.Throws<InvalidProtocolBufferException>(() => BTSCS.ProtocJump83.ParseFrom(jump.BuildPartial().ToByteArray()));
            Assert.Equal(236, (int)BTSCS.ProtocJump83.Types.ClsCmd.CLS_CMD);
        }
    }
}
