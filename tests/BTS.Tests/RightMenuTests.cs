/*
 * Sends the channel menu's test-control commands through a StandIn's client and waits for
 * real-time data showing the expected channel state. Channels waits for the first channel map and
 * returns the device's channels ordered by ChlID. StartTest sends a three-step charge, discharge
 * and charge program with one barcode, then waits until the channel reports esTesting. The tests
 * then jump, stop, continue, move, reserve a pause, continue from history, map channels to a
 * temperature box, link them in parallel or clear a flag. Each checks the Channel and Device
 * objects the client keeps updated. Every test builds its own StandIn.
 */
using System.Collections.Generic;
using System.Linq;
using Common;
using Network;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// The channel menu's test control as its handlers send it (ChlViewRightMenu.ContinueJumpReset and ChlViewRightMenu.BmsPauseThermostat: continue,
    /// jump, move, reserve pause), through Network.Client to the BtsServer stand-in, each seen in the
    /// channel's real-time data.
    /// </summary>
    public class RightMenuTests
    {
        private static List<Channel> Channels(StandIn s)
        {
            Assert.NotNull(s.WaitFor(e => e.MsgType == NetEvent.type.updateChlMap));
            return s.Client.LookForChls((DevType.type)s.Options.DevType, s.Options.DevID).OrderBy(c => c.ChlID).ToList();
        }

        /// <summary>
        /// The cut-off voltage depends on the type: "4200" for CCChg and "2800" for any other. The
        /// limit time is always "3600". Limits are kept as strings.
        /// </summary>
        private static StepItem Item(int id, StepType.type type, string curr)
        {
            StepItem item = new StepItem();
            item.StepID = id;
            item.StepTypee = type;
            item.Limit.limitCurr = curr;
            item.Limit.cutoffVolt = type == StepType.type.CCChg ? "4200" : "2800";
            item.Limit.limitTime = "3600";
            return item;
        }

        /// <summary>A three-step test (charge, discharge, charge) started on the channel.</summary>
        private static void StartTest(StandIn s, Channel chl)
        {
            Step step = new Step();
            step.ListStep.Add(Item(1, StepType.type.CCChg, "1000"));
            step.ListStep.Add(Item(2, StepType.type.CC_DChg, "1000"));
            step.ListStep.Add(Item(3, StepType.type.CCChg, "500"));
            // The barcode carries the channel's device type, device, unit and channel IDs.
            BarcodeDefine barcode = new BarcodeDefine();
            barcode.DevType = (byte)chl.DevType;
            barcode.DevID = chl.DevID;
            barcode.UnitID = chl.UnitID;
            barcode.ChlID = chl.ChlID;
            s.Client.SendStartStep(chl.DevType, chl.DevID, step, new List<BarcodeDefine> { barcode });
            // successSendStart only confirms the send; the status wait after it confirms that the
            // channel is actually running.
            Assert.NotNull(s.WaitFor(e => e.MsgType == NetEvent.type.successSendStart));
            SeeStatus(s, chl, BTSPLUS.TChStatus.esTesting);
        }

        private static void SeeStatus(StandIn s, Channel chl, BTSPLUS.TChStatus status)
        {
            // The predicate reads the live Channel on each RecRtData event, so it passes on the
            // first update where WorkType equals the status; a null result fails the assert.
            Assert.NotNull(s.WaitFor(e => e.MsgType == NetEvent.type.RecRtData && chl.WorkType == (uint)status));
        }

        [Fact]
        public void AStoppedTestContinuesWhereItStood()
        {
            using (StandIn s = new StandIn())
            {
                Channel chl = Channels(s)[0];
                StartTest(s, chl);
                // Jumping to step 2 first means that resuming at step 2 later shows the test
                // continued where it stood, not from step 1.
                s.Client.SendJump(new List<Channel> { chl }, new List<int> { 2 });
                Assert.NotNull(s.WaitFor(e => e.MsgType == NetEvent.type.RecRtData && chl.StepID == 2));
                s.Client.SendStop(new List<Channel> { chl }, false);
                SeeStatus(s, chl, BTSPLUS.TChStatus.esPause);
                // The paused state must be one that WorkType allows to continue before Continue is
                // sent.
                Assert.True(WorkType.AllowContinue(chl.WorkTypee));

                s.Client.SendContinue(new List<Channel> { chl });
                SeeStatus(s, chl, BTSPLUS.TChStatus.esTesting);
                Assert.Equal(2u, chl.StepID);
            }
        }

        [Fact]
        public void AJumpTakesTheTestToTheStepChosen()
        {
            using (StandIn s = new StandIn())
            {
                Channel chl = Channels(s)[0];
                StartTest(s, chl);
                // A fresh start stands at step 1, so the jump below has a different step to reach.
                Assert.Equal(1u, chl.StepID);

                s.Client.SendJump(new List<Channel> { chl }, new List<int> { 3 });
                Assert.NotNull(s.WaitFor(e => e.MsgType == NetEvent.type.RecRtData && chl.StepID == 3));
                Assert.Equal((uint)BTSPLUS.TChStatus.esTesting, chl.WorkType);
            }
        }

        [Fact]
        public void AReservedPauseShowsOnTheChannelAndPausesItAtTheReservedStep()
        {
            using (StandIn s = new StandIn())
            {
                Channel chl = Channels(s)[0];
                StartTest(s, chl);
                ReservePause reserve = new ReservePause();
                reserve.ListReserveStepOrCycle.Add(new ReservePause.ReservePauseStepOrCycle { StepID = 2, CycleID = 0 });
                // The reserve asks for a pause at step 2, cycle 0, sent with the Rang action.
                s.Client.SendReservePause(new List<Channel> { chl }, reserve, ReservePause.Action.Rang);
                Assert.NotNull(s.WaitFor(e => e.MsgType == NetEvent.type.RecRtData && chl.ReservePauseStep == 2));
                Assert.True(chl.HaveReservePause);
                // The reserve carries no pre-time, so only the step reserve flag is set.
                Assert.False(chl.HaveReservePausePreTime);
                Assert.Equal((uint)BTSPLUS.TChStatus.esTesting, chl.WorkType);

                // The test reaches step 2: it pauses there, and the reserve is used up.
                s.Client.SendJump(new List<Channel> { chl }, new List<int> { 2 });
                SeeStatus(s, chl, BTSPLUS.TChStatus.esPauseReserve);
                Assert.Equal(2u, chl.StepID);
                // The reserve flag is cleared on a later update than the pause, so it is waited
                // for separately.
                Assert.NotNull(s.WaitFor(e => e.MsgType == NetEvent.type.RecRtData && !chl.HaveReservePause));
            }
        }

        [Fact]
        public void AStoppedTestMovesToTheOtherChannelAndContinuesThere()
        {
            using (StandIn s = new StandIn())
            {
                List<Channel> chls = Channels(s);
                Channel from = chls[0];
                Channel to = chls[1];
                StartTest(s, from);
                // Moving to step 3 first lets the target's StepID of 3 show that the position
                // travelled with the test.
                s.Client.SendJump(new List<Channel> { from }, new List<int> { 3 });
                Assert.NotNull(s.WaitFor(e => e.MsgType == NetEvent.type.RecRtData && from.StepID == 3));
                // A test moves from a stopped channel (WorkType.AllowMoveFrom).
                s.Client.SendStop(new List<Channel> { from }, false);
                SeeStatus(s, from, BTSPLUS.TChStatus.esPause);

                s.Client.SendMoveChl(from, to, false);
                // Both conditions must hold on the same update: the source channel idle and the
                // target stopped, ready to be continued.
                Assert.NotNull(s.WaitFor(e => e.MsgType == NetEvent.type.RecRtData
                    && from.WorkType == (uint)BTSPLUS.TChStatus.esIdle && to.WorkType == (uint)BTSPLUS.TChStatus.esStop));
                s.Client.SendContinue(new List<Channel> { to });
                SeeStatus(s, to, BTSPLUS.TChStatus.esTesting);
                Assert.Equal(3u, to.StepID);
            }
        }

        [Fact]
        public void AHistoryContinueTakesTheTestUpAtTheLastRecordsStep()
        {
            using (StandIn s = new StandIn())
            {
                // Channel 2 has not been started; the history continue alone starts it.
                Channel chl = Channels(s)[2];
                Step step = new Step();
                step.ListStep.Add(Item(1, StepType.type.CCChg, "1000"));
                step.ListStep.Add(Item(2, StepType.type.CC_DChg, "1000"));
                step.ListStep.Add(Item(3, StepType.type.CCChg, "500"));
                // The data file's last record, as OnMenuHisContinue builds it: the test stood in
                // step 2 of cycle 1, 120 s into it.
                BTSPLUS.TProtoOneDf.Builder lastDf = BTSPLUS.TProtoOneDf.CreateBuilder();
                BTSPLUS.TProtoRunInfo.Builder run = BTSPLUS.TProtoRunInfo.CreateBuilder();
                run.CycleNo = 1;
                run.StepNoList.Add(2);
                run.StepRunTime = 120;
                run.AllRunTime = 3720;
                lastDf.RunInfo = run.Build();
                lastDf.MainData = BTSPLUS.TProtoMainData.CreateBuilder().SetChgCap(1.0).Build();

                // The same channel is passed in both channel positions; the numbers and bytes are
                // sent as given.
                s.Client.SendHisContinue(chl, 42, chl, 41, new byte[] { 1, 2, 3, 4 }, lastDf, step);
                Assert.NotNull(s.WaitFor(e => e.MsgType == NetEvent.type.RecRtData
                    && chl.WorkType == (uint)BTSPLUS.TChStatus.esTesting));
                // StepID 2 comes from the record's StepNoList, and a TotalTime of at least 3720
                // shows AllRunTime was carried over; the actual value is printed on failure.
                Assert.Equal(2u, chl.StepID);
                Assert.True(chl.TotalTime >= 3720, chl.TotalTime.ToString());
            }
        }

        [Fact]
        public void ChannelsSetToATemperatureBoxShowInTheDevicesMapUntilFreed()
        {
            using (StandIn s = new StandIn())
            {
                List<Channel> chls = Channels(s).Take(2).ToList();
                Device dev = s.Client.LookForDev((DevType.type)s.Options.DevType, s.Options.DevID);
                // As OnMenuSetTempBox builds it: box 3, floor 2, one item per channel.
                List<TempBoxMapItem> maps = chls.Select(c => new TempBoxMapItem
                {
                    UnitID = (int)c.UnitID,
                    ChlID = c.ChlID,
                    ThermostatID = 3,
                    FloorID = 2
                }).ToList();
                s.Client.SendTempMap((byte)dev.DevType, dev.DevID, maps, TempBoxMap.Action.add);
                Assert.NotNull(s.WaitFor(e => e.MsgType == NetEvent.type.successSetTempMap));
                // The key is built as ThermostatID-FloorID: box 3 and floor 2 give "3-2", and it
                // must list the channels in the order they were sent.
                Assert.Equal(chls.Select(c => c.ChlID), dev.TempMap.DicMap["3-2"].Select(m => m.ChlID));

                s.Client.SendTempMap((byte)dev.DevType, dev.DevID, maps, TempBoxMap.Action.del);
                Assert.NotNull(s.WaitFor(e => e.MsgType == NetEvent.type.successSetTempMap));
                // Deleting the same items removes the whole key, not just its entries.
                Assert.False(dev.TempMap.DicMap.ContainsKey("3-2"));
            }
        }

        [Fact]
        public void ChannelsSetInParallelAreLinkedToTheMainChannelUntilFreed()
        {
            using (StandIn s = new StandIn())
            {
                List<Channel> chls = Channels(s).Take(3).ToList();
                Channel main = chls[0];
                // As OnMenuParall sends it: the first channel is the main one.
                s.Client.SendSetParalDB(chls);
                Assert.NotNull(s.WaitFor(e => e.MsgType == NetEvent.type.RecRtData && main.ParallChls.Count == 2));
                // The main channel lists the others in send order; each of them refers back to
                // that same main Channel object.
                Assert.Equal(new[] { chls[1], chls[2] }, main.ParallChls);
                Assert.Same(main, chls[1].ParallMainChl);

                s.Client.SendDelParalDB(main);
                Assert.NotNull(s.WaitFor(e => e.MsgType == NetEvent.type.RecRtData && main.ParallChls.Count == 0));
                // Deleting through the main channel clears both sides of the link.
                Assert.Null(chls[1].ParallMainChl);
            }
        }

        [Fact]
        public void ClearingTheFlagOfAStoppedChannelLeavesItIdle()
        {
            using (StandIn s = new StandIn())
            {
                Channel chl = Channels(s)[0];
                StartTest(s, chl);
                s.Client.SendStop(new List<Channel> { chl }, false);
                // The channel has to be paused before its status is reset.
                SeeStatus(s, chl, BTSPLUS.TChStatus.esPause);

                // OnMenuCLearFlag's send: the channel's finished state is cleared.
                s.Client.SendResetChlStatus(new List<Channel> { chl });
                // After the reset, the paused channel reports esIdle.
                SeeStatus(s, chl, BTSPLUS.TChStatus.esIdle);
            }
        }
    }
}
