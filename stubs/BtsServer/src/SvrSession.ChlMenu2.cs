// Stands in for the BtsServer service: the reset of a test's steps from the client's channel menu
// (CmdResetStep85: the reset (527) names the channel under a GUID, the remark and the new steps
// follow under the same GUID, and a continue of type 2 or 4 with that GUID ends it).
using System.Collections.Generic;
using BTSPLUS;
using Network;

namespace BtsServer
{
    public partial class SvrSession
    {
        /// <summary>
        /// The channel menu's Plus commands the other partial files do not take (null: no reply
        /// message, the command taken as it comes).
        /// </summary>
        private BTSPLUS.ProtoInterface OnPlusMenu2Message(PacketPlus req, ushort cmd, byte[] payload, ref uint result)
        {
            if ((NetSvrCmd)cmd != NetSvrCmd.TPlusCmdResetStep)
            {
                return OnPlusDevInfoMessage(req, cmd, payload, ref result);
            }
            // Only a running or paused test's steps are reset (as the client's menu allows it).
            TPacketStepReset reset = TPacketStepReset.ParseFrom(payload);
            SimChannel c = Dev.FindChannel(reset.ChNo);
            if (c == null || (c.Status != TChStatus.esTesting && c.Status != TChStatus.esPause))
            {
                result = (uint)Packet.TError.Failed;
                return null;
            }
            Dev.Resets[Hex(reset.Guid)] = reset.ChNo;
            _server.Log("reset {0}: channel {1}", Hex(reset.Guid), reset.ChNo);
            return TRespStepReset.DefaultInstance;
        }

        /// <summary>
        /// The continue that ends a reset (type 2: the test runs on from the reset step, type 4: it
        /// keeps running or paused as it was): the channel's test takes the steps sent under the
        /// reset's GUID and goes to their start step. False: not a reset's continue.
        /// </summary>
        private bool OnResetResume(byte[] payload, ref uint result)
        {
            TPacketResume resume = TPacketResume.ParseFrom(payload);
            uint ch;
            if ((resume.Type != 2 && resume.Type != 4) || !resume.HasGuid || !Dev.Resets.TryGetValue(Hex(resume.Guid), out ch))
            {
                return false;
            }
            Dev.Resets.Remove(Hex(resume.Guid));
            StartSession s;
            Dev.Starts.TryGetValue(Hex(resume.Guid), out s);
            Dev.Starts.Remove(Hex(resume.Guid));
            SimChannel c = Dev.FindChannel(ch);
            if (c == null || s == null || s.StepData == null || s.StepData.StepInfoCount == 0)
            {
                result = (uint)Packet.TError.Failed;
                return true;
            }
            List<SimStep> steps = new List<SimStep>();
            foreach (TStepInfo info in s.StepData.StepInfoList)
            {
                steps.Add(SimStep.FromProto(info));
            }
            if (!c.ResetSteps(steps, s.StepData.StartStepID, resume.Type == 2))
            {
                result = (uint)Packet.TError.Failed;
            }
            _server.Log("channel {0}: test {1} reset to step {2}", c.ChlID, c.TestID, s.StepData.StartStepID);
            return true;
        }
    }
}
