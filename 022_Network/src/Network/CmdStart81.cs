/*
 * Runs the same start sequence as CmdStart80, but sends the step plan as protobuf messages.
 * SetStep splits the encoded step buffers by the same 1000-byte rule into ProtocSetStep81
 * builders. It wraps each built message in a PacketProto of type eProto_SetStep in _listStepCmd,
 * then queues the same condition, expression, N2 and SIM files as the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BTSCS;
using Common;
using Google.ProtocolBuffers;

namespace Network
{
    using Step = Common.Step;
    public class CmdStart81 : CmdStart80
    {
        public CmdStart81(OnLineInterface netWork)
            : base(netWork)
        {
        }

        public override bool SetStep(Step step, Device dev)
        {
            _step = step;
            var encodeBuf = new List<List<byte>>();
            step.EncodeBts80(encodeBuf, CurrRange, dev);

            //拆分层多个拆分包
            List<ProtocSetStep81.Builder> list = new List < ProtocSetStep81.Builder>();
            // The first builder is added before the loop, so an empty plan still yields one
            // message with an empty StepBuf and EndFlag 2.
            var curBuild = new ProtocSetStep81.Builder();
            list.Add(curBuild);
            curBuild.DevType = (int)this.DevType;
            curBuild.DevID = (int)this.DevID;
            curBuild.UnitID = (int)this.UnitID;
            curBuild.Guid = Google.ProtocolBuffers.ByteString.CopyFrom(this.Guid);
            // One channel entry is built once and shared by every builder.
            StartChlInfo chlBuild = new StartChlInfo.Builder() { UnitID = (int)UnitID, ChlID = (int)ChannelID }.Build();
            curBuild.AddStartChlInfo(chlBuild);
            curBuild.StepCount = _step.ListStep.Count;
            
            var buf = new List<byte>();
            var len = 0;
            for (var i = 0; i < encodeBuf.Count; i++)
            {
                // Bytes gather in buf and are copied into StepBuf only when a builder is closed;
                // the last builder gets its bytes after the loop.
                if (buf.Count() != 0 && buf.Count() + encodeBuf[i].Count > 1000)
                {
                    curBuild.StepBuf = Google.ProtocolBuffers.ByteString.CopyFrom(buf.ToArray());
                    buf.Clear();
                    curBuild = new ProtocSetStep81.Builder();
                    list.Add(curBuild);
                    curBuild.DevType = (int)this.DevType;
                    curBuild.DevID = (int)this.DevID;
                    curBuild.UnitID = (int)this.UnitID;
                    curBuild.Guid = Google.ProtocolBuffers.ByteString.CopyFrom(this.Guid);
                    curBuild.AddStartChlInfo(chlBuild);
                    curBuild.StepCount = _step.ListStep.Count;
                }

                curBuild.EndFlag = 1;
                buf.AddRange(encodeBuf[i]);
                len += encodeBuf[i].Count;
            }

            curBuild.StepBuf = Google.ProtocolBuffers.ByteString.CopyFrom(buf.ToArray());
            curBuild.EndFlag = 2;
            for (var i = 0; i < list.Count; i++)
            {
                // PackIndex numbers the messages from 1, and StepFileLen holds the total step
                // bytes in each. Unlike the 80 form, no per-message step count is set.
                PacketProto packet = new PacketProto((ushort)PacketSendStep81.EPacketCmdType.eProto_SetStep, ProtocSetStep81.DefaultInstance);

                list[i].PackIndex = i + 1;
                list[i].StepFileLen = len;
                packet.Proto = list[i].Build();

                _listStepCmd.Add(packet);
            }

            SetCndFile();

            //写入条件表达式文件
            if (!SetExpressionFile())
            {
                return false;
            }
            
            SetN2Group();
            SetSimFile();
            return true;
        }
    }
}
