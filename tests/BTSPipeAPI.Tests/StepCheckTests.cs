/*
 * Tests the checks a step goes through before a start: CommonInterface.CheckStep against a channel
 * whose current range is 5, CheckZwjVer against the step types a device supports, and MergeAtlPrt
 * filling a step's ATL protection from a protection set.
 */
using System;
using System.Collections.Generic;
using BTS.PipeAPI;
using Common;
using Network;
using Xunit;

namespace BTSPipeAPI.Tests
{
    /// <summary>
    /// The check a step file passes before the API starts it (CommonInterface.CheckStep): a wrong
    /// step is refused with the code's message, naming the step.
    /// </summary>
    public class StepCheckTests
    {
        /// <summary>
        /// Builds a client that is never started and one channel with current range 5 and VoltRange
        /// 5; CheckStep returns an empty string when the step passes and the error text otherwise.
        /// </summary>
        static string Check(Step step, Device dev = null)
        {
            Client client = new Client("127.0.0.1", null, Common.Version.ClientVersion.VerGuaDanFlgNormal, false);
            Channel chl = new Channel { SvrIP = "127.0.0.1", DevType = DevType.type.BTSEIS8, DevID = 1, UnitID = 0, ChlID = 0 };
            chl.ListStepRange.Add(5);
            chl.VoltRange = 5;
            CommonInterface api = new CommonInterface(new Dictionary<string, Client> { { "127.0.0.1", client } }, new SysConfigParam());
            return api.CheckStep(step, null, client, chl, null);
        }

        static StepItem Item(int id, StepType.type t)
        {
            StepItem item = new StepItem(t);
            item.StepID = id;
            return item;
        }

        [Fact]
        public void AStepAboveTheChannelsCurrentRangeIsRefused()
        {
            Step step = new Step();
            StepItem cc = Item(1, StepType.type.CCChg);
            // 6 is over the range of 5 and is refused; 5 itself passes below, so the limit is
            // inclusive.
            cc.Limit.limitCurr = "6";
            step.ListStep.Add(cc);
            step.ListStep.Add(Item(2, StepType.type.END));

            string err = Check(step);
            Assert.Contains("[" + Common.Resource.Resource.singleCnd + "]", err);
            Assert.Contains(Common.Resource.Resource.NotWithinTheCurrentRange + ": 6 > 5", err);

            cc.Limit.limitCurr = "5";
            Assert.Equal(string.Empty, Check(step));
        }

        [Fact]
        public void AJumpOrACycleToNoStepBeforeItIsRefused()
        {
            Step step = new Step();
            StepItem rest = Item(1, StepType.type.REST);
            // Step 9 does not exist, and the cycle at step 2 starts from step 3, which is not
            // before it; each gives its own message.
            rest.Limit.jumpStepID = "9";
            StepItem cycle = Item(2, StepType.type.CYCLE);
            cycle.Limit.startStepID = "3";
            cycle.Limit.cycleCount = "2";
            step.ListStep.Add(rest);
            step.ListStep.Add(cycle);
            step.ListStep.Add(Item(3, StepType.type.END));

            string err = Check(step);
            Assert.Contains(Common.Resource.Resource.jumpStepID + ": 9", err);
            Assert.Contains(Common.Resource.Resource.cycleNotInRange + ": 3", err);
        }

        [Fact]
        public void AStepTheMiddleMachineDoesNotRunIsRefused()
        {
            Step step = new Step();
            step.ListStep.Add(Item(1, StepType.type.REST));
            step.ListStep.Add(Item(2, StepType.type.CCCV));
            Device dev = new Device();
            // The device runs only REST, so CCCV at step 2 is the single unsupported step,
            // returned with its ID and type and also recorded in ListCheckErr.
            dev.ListZwjFunc.Add((uint)StepType.type.REST);

            List<Tuple<int, StepType.type, SysStepLimit.type>> list = step.CheckZwjVer(dev);
            Assert.Single(list);
            Assert.Equal(2, list[0].Item1);
            Assert.Equal(StepType.type.CCCV, list[0].Item2);
            Assert.Contains(Common.Resource.Resource1.Unsupported, step.ListCheckErr[0].Error);
        }

        [Fact]
        public void AnAtlProtectionFillsOnlyWhatTheStepLeavesEmptyUnlessItOverwrites()
        {
            Step step = new Step();
            StepItem cc = Item(1, StepType.type.CCChg);
            cc.Atl.CCChg.T4Temp = "40";
            step.ListStep.Add(cc);
            StepAtlPrt prt = new StepAtlPrt();
            prt.Atl.CCChg.T4Temp = "50";
            prt.Atl.CCChg.P2Press = "3";
            SystemSet set = new SystemSet();
            set.AllowAtlPrtInSingleStep = true;

            // With these arguments only empty values are filled: the step's own 40 stays and its
            // empty P2Press gets 3.
            step.MergeAtlPrt(prt, set, 0, false);
            Assert.Equal("40", cc.Atl.CCChg.T4Temp);
            Assert.Equal("3", cc.Atl.CCChg.P2Press);

            // With the remaining arguments left at their defaults, the protection's 50 replaces
            // the step's value.
            step.MergeAtlPrt(prt, set);
            Assert.Equal("50", cc.Atl.CCChg.T4Temp);
        }
    }
}
