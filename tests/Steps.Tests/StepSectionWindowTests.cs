/*
 * Drives the step editor's section windows and Telletia pages as a user would. A value is handed
 * in, controls found by name are edited, OK is pressed or the page's getter is called, and the
 * result is compared. Windows report success through DialogResult; pages report a refused value by
 * throwing from their getter.
 */
using System.Windows.Forms;
using Common;
using Steps;
using Steps.TelletiaProtect.N2Group;
using Xunit;

namespace Steps.Tests
{
    /// <summary>
    /// The step editor's section windows (cycle IR current bands, temperature follow, the N2 V8
    /// check): the value goes in, the grid or boxes are edited, OK is pressed and the value comes back.
    /// </summary>
    public class StepSectionWindowTests
    {
        /// <summary>
        /// Searches nested controls; [0] throws when the name is missing, failing the test there.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        [Fact]
        public void CycleIRWindowKeepsOnlyTheCompleteCurrentBands()
        {
            // The window is created with a fresh SystemUnit and true.
            using (CycleIRWnd wnd = new CycleIRWnd(new SystemUnit(), true))
            {
                wnd.EnableEdit = true;
                wnd.IrValue = "5";
                wnd.Show();
                DataGridView grid = Find<DataGridView>(wnd, "dataGridView1");
                // Row 0 has all three cells filled; row 1 has only its first cell, so only row 0
                // survives as a section.
                grid.Rows[0].Cells[0].Value = "1";
                grid.Rows[0].Cells[1].Value = "2";
                grid.Rows[0].Cells[2].Value = "0.5";
                grid.Rows[1].Cells[0].Value = "3";
                Find<Button>(wnd, "btnOK").PerformClick();

                Assert.Equal(DialogResult.OK, wnd.DialogResult);
                Assert.Single(wnd.CurrSection.ListSections);
            }
        }

        [Fact]
        public void TempFlowWindowGivesBackTheFilledSectionAndSkipsBlankRows()
        {
            TempFlow flow = new TempFlow();
            flow.ListItem.Add(new TempFlowItem { TempL = 20, TempH = 40, T = TempFlowItem.type.Increment, Value = 1.5f, DevID = 1, UnitID = 2, ChlID = 3, AuxID = 4 });
            using (TempFlowWnd wnd = new TempFlowWnd())
            {
                wnd.EnableEdit = true;
                // Set before Show so the form loads the section into its grid.
                wnd.TempFloww = flow;
                wnd.Show();
                Find<Button>(wnd, "btnOK").PerformClick();

                Assert.Equal(DialogResult.OK, wnd.DialogResult);
                // OK builds a new TempFlow from the grid instead of handing back the object passed
                // in; ToString shows that every field came through.
                Assert.NotSame(flow, wnd.TempFloww);
                Assert.Equal(flow.ToString(), wnd.TempFloww.ToString());
            }
        }

        [Fact]
        public void N2GroupV8TakesTheIntervalInMinutesAndKeepsItInSeconds()
        {
            // Interval "60" is held in seconds.
            SecondGroupV8 v8 = new SecondGroupV8 { Time = "30", Interval = "60", FreeVoltDiff = "5", RunVoltDiff = "4" };
            using (N2GroupV8 wnd = new N2GroupV8())
            {
                wnd.Value = v8;
                wnd.Show();
                // 5 typed as minutes comes back as "300" seconds; Time was not touched and stays
                // "30".
                Find<Control>(wnd, "txtInterval").Text = "5";
                Find<Button>(wnd, "btnOK").PerformClick();

                Assert.Equal(DialogResult.OK, wnd.DialogResult);
                Assert.Equal("300", wnd.Value.Interval);
                Assert.Equal("30", wnd.Value.Time);
            }
        }

        [Fact]
        public void TelletiaCCCVPageTakesTheChargeTimeAndRefusesAZeroTime()
        {
            using (Steps.TelletiaProtect.TelletiaPrtCCCVChg page = new Steps.TelletiaProtect.TelletiaPrtCCCVChg())
            {
                // The wave and rise grids get three rows each before the getter reads them.
                foreach (Control grid in page.Controls.Find("dataGridViewCVChgCurrWave", true))
                    ((DataGridView)grid).RowCount = 3;
                foreach (string name in new[] { "dataGridViewCCChgVoltRise", "dataGridViewCCChgVoltWave" })
                    foreach (Control grid in page.Controls.Find(name, true))
                        ((DataGridView)grid).RowCount = 3;
                Common.TelletiaPrtCCCVChg prt = new Common.TelletiaPrtCCCVChg();
                // 2 min 30 s is 150 s, which the page stores as "150000" in chg_time, that is, in
                // milliseconds.
                Find<Control>(page, "txtCCChgMin").Text = "2";
                Find<Control>(page, "txtCCChgSec").Text = "30";
                page.GetCCCVChg(prt);
                Assert.Equal("150000", prt.chg_time);

                Find<Control>(page, "txtCCChgMin").Text = "0";
                Find<Control>(page, "txtCCChgSec").Text = "0";
                // A total time of zero is refused with an exception.
                Assert.ThrowsAny<System.Exception>(() => { page.GetCCCVChg(new Common.TelletiaPrtCCCVChg()); });
            }
        }

        [Fact]
        public void TelletiaCVPageSavesALoadedCurrentRiseSectionOnce()
        {
            // A saved step: no current wave sections, one current-rise section.
            Common.TelletiaPrtCVChg prt = new Common.TelletiaPrtCVChg { currWaveBias1 = null, currWaveBias2 = null, currWaveBias3 = null };
            prt.ListCurrRiseSpeed.Add(new Common.TelletiaCurrSectionPrt
            {
                Low = 1000, Upper = 2000, Interval = 86400000, Value = 500,
                Compare = Common.TelletiaCurrSectionPrt.CompareType.ccEqualGreatThan
            });
            using (Steps.TelletiaProtect.TelletiaPrtCVChg page = new Steps.TelletiaProtect.TelletiaPrtCVChg())
            {
                page.Init(true, false, SystemSet.StartMode.WX);
                // The step is shown, then saved back into the same object, as the protection window does.
                page.SetCVChg(prt, 1);
                // Calling the getter twice on the same object must still leave a single section.
                page.GetCVChg(prt);
                page.GetCVChg(prt);

                Assert.Single(prt.ListCurrRiseSpeed);
                // The loaded section's Upper of 2000 is kept unchanged.
                Assert.Equal(2000, prt.ListCurrRiseSpeed[0].Upper);
            }
        }

        [Fact]
        public void TheWholePageRefusesAnUpperVoltageBelowTheLower()
        {
            using (Steps.TelletiaProtect.TelletiaPrtWhole page = new Steps.TelletiaProtect.TelletiaPrtWhole())
            {
                // An upper voltage of 3 under a lower voltage of 4 is refused.
                Find<Control>(page, "txtWholeVoltH").Text = "3";
                Find<Control>(page, "txtWholeVoltL").Text = "4";
                Assert.ThrowsAny<System.Exception>(() => { page.GetWhole(new Common.TelletiaPrtWhole()); });

                Find<Control>(page, "txtWholeVoltH").Text = "4";
                Find<Control>(page, "txtWholeVoltL").Text = "3";
                Common.TelletiaPrtWhole whole = new Common.TelletiaPrtWhole();
                // Swapped to 4 and 3 the pair is accepted, and the stored texts keep high above
                // low.
                page.GetWhole(whole);
                Assert.True(double.Parse(whole.prtVoltH) > double.Parse(whole.prtVoltL));
            }
        }
    }
}
