using System;
using System.Collections.Generic;
using BTSCS;
using Common;

namespace Network
{
    using Step = Common.Step;

    /// <summary>
    /// Start command for 82-series devices (chambers): the 81 start, where the channels of a start
    /// may each get their own step file. SetStep encodes one step file for all start channels
    /// (ListStartChl, one entry a unit); SetChlStep encodes one channel's own step file, named by
    /// that channel alone, and its condition, expression and simulation files.
    /// </summary>
    public class CmdStart82 : CmdStart81
    {
        public CmdStart82(OnLineInterface netWork)
            : base(netWork)
        {
        }

        /// <summary>
        /// Encodes the step file of one channel into step packets of at most 1000 bytes of steps
        /// (a larger single step gets a packet to itself), then its GUID and SIM files. Called once
        /// for each channel that has its own step file; the packets add to those already set.
        /// </summary>
        public bool SetChlStep(Step step, Channel chl, Device dev)
        {
            if (step == null || chl == null)
            {
                ErrCode = "step or channel missing";
                return false;
            }
            _step = step;
            var encodeBuf = new List<List<byte>>();
            step.EncodeBts80(encodeBuf, (int)chl.ChgCurrRange, dev);

            StartChlInfo chlBuild = new StartChlInfo.Builder() { UnitID = (int)chl.UnitID, ChlID = (int)chl.ChlID }.Build();
            var list = new List<ProtocSetStep81.Builder>();
            ProtocSetStep81.Builder curBuild = null;
            var buf = new List<byte>();
            var len = 0;
            for (var i = 0; i <= encodeBuf.Count; i++)
            {
                bool last = i == encodeBuf.Count;
                if (curBuild != null && (last || (buf.Count != 0 && buf.Count + encodeBuf[i].Count > 1000)))
                {
                    curBuild.StepBuf = Google.ProtocolBuffers.ByteString.CopyFrom(buf.ToArray());
                    buf.Clear();
                    curBuild = null;
                }
                if (last)
                {
                    break;
                }
                if (curBuild == null)
                {
                    curBuild = new ProtocSetStep81.Builder();
                    curBuild.DevType = (int)DevType;
                    curBuild.DevID = (int)DevID;
                    curBuild.UnitID = (int)chl.UnitID;
                    curBuild.Guid = Google.ProtocolBuffers.ByteString.CopyFrom(Guid);
                    curBuild.AddStartChlInfo(chlBuild);
                    curBuild.StepCount = step.ListStep.Count;
                    curBuild.EndFlag = 1;
                    list.Add(curBuild);
                }
                buf.AddRange(encodeBuf[i]);
                len += encodeBuf[i].Count;
            }
            if (list.Count == 0)
            {
                ErrCode = "no steps";
                return false;
            }
            list[list.Count - 1].EndFlag = 2;
            for (var i = 0; i < list.Count; i++)
            {
                PacketProto packet = new PacketProto((ushort)PacketSendStep81.EPacketCmdType.eProto_SetStep, ProtocSetStep81.DefaultInstance);
                list[i].PackIndex = i + 1;
                list[i].StepFileLen = len;
                packet.Proto = list[i].Build();
                _listStepCmd.Add(packet);
            }

            SetCndFile();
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
