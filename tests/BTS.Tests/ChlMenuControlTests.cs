/*
 * Exercises test control from the main window's channel menu against a StandIn server, with each
 * command judged by the channel state in later real-time data. Each test starts a three-step test
 * on one or more channels with StartTest, which waits until every channel reports testing. It then
 * selects channels with Click and CtrlClick and runs a menu item through MainWindow.Menu. See
 * waits for a real-time event after which a condition on the channels holds. WithDialog answers a
 * dialog the handler opens modally by polling the open forms from a timer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BTSCS;
using Common;
using Network;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// Test control from the channel menu of the main window on the BtsServer stand-in: the user
    /// clicks the channels and chooses stop, stop all, continue, negative-pressure continue, jump,
    /// jump next, move, reserve pause or pause pre-time (MainFrame.OnRigthMenu -> ChlViewRightMenu),
    /// each seen in the channel's real-time data.
    /// </summary>
    public class ChlMenuControlTests
    {
        /// <summary>
        /// Reaches private handlers and fields on the dialogs so their controls can be filled and
        /// their buttons clicked.
        /// </summary>
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>The main window on the stand-in, logged in as admin (the menu's rights).</summary>
        private static MainWindow LoggedIn(StandIn s)
        {
            // A main window built on the StandIn and logged in, which is what gives the menu its
            // rights.
            MainWindow w = new MainWindow(s);
            w.LogIn();
            return w;
        }

        /// <summary>
        /// One step of the given type and current; a CCChg step gets cutoff "4200", any other type
        /// "2800", each with limit time "3600". For example, Item(2, CC_DChg, "1000") gets cutoff
        /// "2800".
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

        /// <summary>A three-step test started on the channels (the start path has its own tests).</summary>
        private static void StartTest(StandIn s, MainWindow w, params Channel[] chls)
        {
            // Charge, discharge, charge at a lower current, so steps 2 and 3 exist to jump to or
            // pause at.
            Step step = new Step();
            step.ListStep.Add(Item(1, StepType.type.CCChg, "1000"));
            step.ListStep.Add(Item(2, StepType.type.CC_DChg, "1000"));
            step.ListStep.Add(Item(3, StepType.type.CCChg, "500"));
            // One barcode entry per channel with its full address, which is how the start names
            // the channels.
            List<BarcodeDefine> barcodes = chls.Select(chl => new BarcodeDefine
            {
                DevType = (byte)chl.DevType,
                DevID = chl.DevID,
                UnitID = chl.UnitID,
                ChlID = chl.ChlID
            }).ToList();
            // The start goes to the first channel's device; all the given channels must be on it.
            s.Client.SendStartStep(chls[0].DevType, chls[0].DevID, step, barcodes);
            // successSendStart confirms the send; the channels' state is checked afterwards.
            Assert.NotNull(s.WaitFor(e => e.MsgType == NetEvent.type.successSendStart));
            foreach (Channel chl in chls)
            {
                // Each channel must reach testing before the test's own command is tried.
                See(w, () => chl.WorkType == (uint)BTSPLUS.TChStatus.esTesting);
            }
        }

        private static void See(MainWindow w, Func<bool> state)
        {
            // The condition is checked at each real-time data event, so it holds only once the
            // channel state has been updated.
            Assert.NotNull(w.WaitFor(e => e.MsgType == NetEvent.type.RecRtData && state()));
        }

        private static bool Is(Channel chl, BTSPLUS.TChStatus status)
        {
            return chl.WorkType == (uint)status;
        }

        /// <summary>
        /// Runs the handler; when it opens a dialog of type T, fill is run on it (its OK).
        /// </summary>
        private static void WithDialog<T>(Action<T> fill, Action handler) where T : Form
        {
            // Polls every 100 ms while the handler blocks in its dialog's modal loop.
            using (Timer timer = new Timer { Interval = 100 })
            {
                bool done = false;
                timer.Tick += (o, e) =>
                {
                    T form = Application.OpenForms.OfType<T>().FirstOrDefault();
                    // Waits until the dialog is visible, so its controls are loaded before they
                    // are filled; done keeps fill to one run.
                    if (form != null && form.Visible && !done)
                    {
                        done = true;
                        // Stopped before fill, so no further tick runs while fill clicks the
                        // dialog's OK.
                        timer.Stop();
                        fill(form);
                    }
                };
                timer.Start();
                handler();
                // Fails with the dialog's type name when the handler returned without ever showing
                // it.
                Assert.True(done, typeof(T).Name + " was not shown");
            }
        }

        private static void Click(Form form, string handler)
        {
            // Calls the named handler with a null sender and empty event args, as a button click
            // would.
            form.GetType().GetMethod(handler, Flags).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void StopPausesTheChannelAndIsRefusedWithoutALogin()
        {
            using (StandIn s = new StandIn())
            using (MainWindow w = new MainWindow(s))
            {
                Channel chl = w.Chls[0];
                StartTest(s, w, chl);
                // Without a login the menu does not offer the stop at all.
                Assert.False(w.Offers(chl, SysConfigParam.RightMenuType.StopSingle));

                w.LogIn();
                w.Menu(chl, SysConfigParam.RightMenuType.StopSingle);
                // A stop from the menu leaves the channel paused.
                See(w, () => Is(chl, BTSPLUS.TChStatus.esPause));
            }
        }

        [Fact]
        public void StopAllPausesEveryRunningChannelOfTheDevice()
        {
            using (StandIn s = new StandIn())
            using (MainWindow w = LoggedIn(s))
            {
                List<Channel> chls = w.Chls;
                StartTest(s, w, chls[0], chls[1]);
                // Stop all asks for confirmation, answered Yes.
                Modal.Answer(() => w.Menu(chls[0], SysConfigParam.RightMenuType.StopAll), f => Modal.Reply(f, DialogResult.Yes));
                // Both channels must pause, not only the one the menu was opened on.
                See(w, () => Is(chls[0], BTSPLUS.TChStatus.esPause) && Is(chls[1], BTSPLUS.TChStatus.esPause));
            }
        }

        [Fact]
        public void ARunningChannelLockedByTheUserCanStillBeStopped()
        {
            using (StandIn s = new StandIn())
            using (MainWindow w = LoggedIn(s))
            {
                Channel chl = w.Chls[0];
                StartTest(s, w, chl);
                // The lock's dialogs are answered with "cell swollen" as the reason.
                using (ChlMenuMiscTests.AnswerDialogs("cell swollen"))
                {
                    w.Menu(chl, SysConfigParam.RightMenuType.Lock);
                }
                Assert.True(chl.Locked);

                // The lock does not block a stop.
                w.Menu(chl, SysConfigParam.RightMenuType.StopSingle);
                See(w, () => Is(chl, BTSPLUS.TChStatus.esPause));

                // Unlocked again with an empty answer once the stop has been seen.
                using (ChlMenuMiscTests.AnswerDialogs(""))
                {
                    w.Menu(chl, SysConfigParam.RightMenuType.Unlock);
                }
            }
        }

        [Fact]
        public void ContinueResumesAStoppedChannel()
        {
            using (StandIn s = new StandIn())
            using (MainWindow w = LoggedIn(s))
            {
                Channel chl = w.Chls[0];
                StartTest(s, w, chl);
                w.Menu(chl, SysConfigParam.RightMenuType.StopSingle);
                See(w, () => Is(chl, BTSPLUS.TChStatus.esPause));

                // Continue from the paused state puts the channel back to testing.
                w.Menu(chl, SysConfigParam.RightMenuType.Continue);
                See(w, () => Is(chl, BTSPLUS.TChStatus.esTesting));
            }
        }

        [Fact]
        public void NegativePressureContinueResumesAStoppedChannel()
        {
            using (StandIn s = new StandIn())
            using (MainWindow w = LoggedIn(s))
            {
                Channel chl = w.Chls[0];
                StartTest(s, w, chl);
                w.Menu(chl, SysConfigParam.RightMenuType.StopSingle);
                See(w, () => Is(chl, BTSPLUS.TChStatus.esPause));

                // The negative-pressure variant of continue resumes the same way.
                w.Menu(chl, SysConfigParam.RightMenuType.NegativePressureContinue);
                See(w, () => Is(chl, BTSPLUS.TChStatus.esTesting));
            }
        }

        [Fact]
        public void JumpTakesTheTestToTheStepChosenInTheDialog()
        {
            using (StandIn s = new StandIn())
            using (MainWindow w = LoggedIn(s))
            {
                Channel chl = w.Chls[0];
                StartTest(s, w, chl);
                // The channel's steps as the server's database holds them (no MySQL here: the
                // handler's own read comes back empty and the dialog keeps what it is given).
                Step step = new Step();
                step.ListStep.Add(Item(1, StepType.type.CCChg, "1000"));
                step.ListStep.Add(Item(2, StepType.type.CC_DChg, "1000"));
                step.ListStep.Add(Item(3, StepType.type.CCChg, "500"));
                // The dialog is given the steps, step 3 is chosen and confirmed with its OK
                // handler.
                WithDialog<StepJump>(form =>
                {
                    form.SetStep(step);
                    form.StepID = 3;
                    Click(form, "btnOK_Click");
                }, () => w.Menu(chl, SysConfigParam.RightMenuType.Jump));
                // The channel must report step 3, and it is still testing after the jump.
                See(w, () => chl.StepID == 3);
                Assert.True(Is(chl, BTSPLUS.TChStatus.esTesting));
            }
        }

        [Fact]
        public void JumpNextTakesTheTestToTheFollowingStep()
        {
            using (StandIn s = new StandIn())
            using (MainWindow w = LoggedIn(s))
            {
                Channel chl = w.Chls[0];
                StartTest(s, w, chl);
                // A fresh start is on step 1, so the next step is 2.
                Assert.Equal(1u, chl.StepID);

                w.Menu(chl, SysConfigParam.RightMenuType.JumpNext);
                See(w, () => chl.StepID == 2);
                Assert.True(Is(chl, BTSPLUS.TChStatus.esTesting));
            }
        }

        [Fact]
        public void MoveTakesAStoppedTestToTheIdleChannel()
        {
            using (StandIn s = new StandIn())
            using (MainWindow w = LoggedIn(s))
            {
                List<Channel> chls = w.Chls;
                Channel from = chls[0];
                Channel to = chls[1];
                StartTest(s, w, from);
                w.Menu(from, SysConfigParam.RightMenuType.StopSingle);
                See(w, () => Is(from, BTSPLUS.TChStatus.esPause));

                // The idle channel is clicked first, the stopped one added: the handler finds the source itself.
                w.Click(to);
                w.CtrlClick(from);
                w.Menu(to, SysConfigParam.RightMenuType.Move);
                // After the move the source is idle and the target holds the test in the stopped
                // state.
                See(w, () => Is(from, BTSPLUS.TChStatus.esIdle) && Is(to, BTSPLUS.TChStatus.esStop));
            }
        }

        [Fact]
        public void AReservePauseSetInItsDialogShowsOnTheChannelAndCancelLiftsIt()
        {
            using (StandIn s = new StandIn())
            using (MainWindow w = LoggedIn(s))
            {
                List<Channel> chls = w.Chls;
                StartTest(s, w, chls[0], chls[1]);
                // Both channels are selected, so the reserve pause goes to both.
                w.Click(chls[0]);
                w.CtrlClick(chls[1]);
                WithDialog<BTS.RigthMenuView.ReservePauseSpecity>(form =>
                {
                    ((Control)typeof(BTS.RigthMenuView.ReservePauseSpecity).GetField("comboBoxStepID", Flags).GetValue(form)).Text = "3";
                    Click(form, "btnOK_Click");
                }, () => w.Menu(chls[0], SysConfigParam.RightMenuType.SetReservePause));
                // Both channels must report a reserve pause at step 3.
                See(w, () => chls[0].HaveReservePause && chls[0].ReservePauseStep == 3 && chls[1].ReservePauseStep == 3);

                // Several channels: the cancel dialog lifts the pause given.
                WithDialog<BTS.RigthMenuView.ReservePauseSpecity>(form =>
                {
                    ((Control)typeof(BTS.RigthMenuView.ReservePauseSpecity).GetField("comboBoxStepID", Flags).GetValue(form)).Text = "3";
                    // The cancel dialog takes the same step, 3, and lifts the pause on both
                    // channels.
                    Click(form, "btnOK_Click");
                }, () => w.Menu(chls[0], SysConfigParam.RightMenuType.CancelReservePause));
                See(w, () => !chls[0].HaveReservePause && !chls[1].HaveReservePause);
            }
        }

        [Fact]
        public void PausePreTimeIsEnabledAndCancelled()
        {
            using (StandIn s = new StandIn())
            using (MainWindow w = LoggedIn(s))
            {
                Channel chl = w.Chls[0];
                StartTest(s, w, chl);
                // Enabling the pre-time pause shows on the channel as HaveReservePausePreTime.
                w.Menu(chl, SysConfigParam.RightMenuType.EnabledPausePreTime);
                See(w, () => chl.HaveReservePausePreTime);

                // The cancel item clears it again.
                w.Menu(chl, SysConfigParam.RightMenuType.CancelDisabledPausePreTime);
                See(w, () => !chl.HaveReservePausePreTime);
            }
        }
    }
}
