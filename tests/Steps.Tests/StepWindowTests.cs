/*
 * Drives the step editor's setting windows the way the step lists do. Properties are set before
 * Show, controls found by name are edited, OK or the form's AcceptButton is pressed, and the
 * properties are read back. A few static helpers (CreateBarcode.Check, AtlPrtItem.FindBadValue,
 * RegeditWnd's load and save) are called directly without showing a form.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using Steps;
using Xunit;

namespace Steps.Tests
{
    /// <summary>
    /// The step editor's setting windows, driven the way the step lists drive them: the cell's value
    /// goes in, the window is shown, OK is pressed and the value comes back.
    /// </summary>
    public class StepWindowTests
    {
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Clicks the form's AcceptButton, as pressing Enter would; the cast throws if the form
        /// sets none.
        /// </summary>
        private static void PressOK(Form form)
        {
            ((IButtonControl)form.AcceptButton).PerformClick();
        }

        [Fact]
        public void WaterCoolerWindowReturnsTheEditedTemperatureAndFlow()
        {
            using (WaterCoolerWnd wnd = new WaterCoolerWnd())
            {
                // Both values are set before Show so the form loads them into its boxes.
                wnd.Temp = "25";
                wnd.Flow = "1.5";
                wnd.Show();
                Assert.Equal("25", Find<TextBox>(wnd, "txtTemp").Text);
                Find<TextBox>(wnd, "txtTemp").Text = "30.5";
                PressOK(wnd);

                Assert.Equal(DialogResult.OK, wnd.DialogResult);
                Assert.Equal("30.5", wnd.Temp);
                // Flow was not edited and comes back unchanged.
                Assert.Equal("1.5", wnd.Flow);
            }
        }

        [Fact]
        public void BmsCommTimeWindowKeepsEachBusAndDropsEmptyRows()
        {
            BmsCommTimeParam param = new BmsCommTimeParam();
            param.ListBusCommTime.Add(new BmsCommTimeParam.BusCommTime { BusIndex = 1, SingleTimeOut = 200, TimeOutNum = 3, Rs485ReadNum = 2 });
            using (BmsCommTimeWnd wnd = new BmsCommTimeWnd())
            {
                // The window gets a Clone, so it edits a copy and param stays unchanged.
                wnd.BmsCommTime = param.Clone();
                wnd.Show();
                DataGridView grid = Find<DataGridView>(wnd, "dataGridViewCommTime");
                grid.Rows.Add("2", "500", "1", "0");
                // The blank row is dropped; the result text joins each bus as
                // index:timeout/count/reads with ';' between buses.
                grid.Rows.Add("", "", "", "");
                PressOK(wnd);

                Assert.Equal(DialogResult.OK, wnd.DialogResult);
                Assert.Equal("1:200/3/2;2:500/1/0", wnd.BmsCommTime.ToString());
            }
        }

        [Fact]
        public void BmsPrtSetWindowSetsTheBitOfEachChosenBus()
        {
            // The folder is never created; the window's list shows only the file names.
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName());
            List<Common.DBC> buses = new List<Common.DBC>
            {
                new Common.DBC { DBCFilePath = System.IO.Path.Combine(dir, "pack.dbc") },
                new Common.DBC { DBCFilePath = System.IO.Path.Combine(dir, "rs485.xml"), sendType = Common.DBC.Type.rs485 },
            };
            BmsPrtSetValue prtSet = new BmsPrtSetValue();
            // The saved setting names buses by file name, so rs485.xml, at index 1, is checked
            // when the window opens.
            prtSet.ListPrtSet.Add("rs485.xml");
            using (BmsPrtSetWnd wnd = new BmsPrtSetWnd())
            {
                wnd.ListDbc = buses;
                wnd.Smbus = new SMBUS { Path = System.IO.Path.Combine(dir, "chip.smbus") };
                wnd.BmsPrtSet = prtSet.Clone();
                wnd.Show();
                CheckedListBox list = Find<CheckedListBox>(wnd, "checkedListBoxBus");
                Assert.Equal(new object[] { "pack.dbc", "rs485.xml", "chip.smbus" }, new List<object>(System.Linq.Enumerable.Cast<object>(list.Items)).ToArray());
                Assert.Equal(new[] { 1 }, new List<int>(System.Linq.Enumerable.Cast<int>(list.CheckedIndices)).ToArray());
                // Index 2 is the SMBUS entry, which the window lists after the bus files.
                list.SetItemChecked(2, true);
                Find<Button>(wnd, "btnOK").PerformClick();

                Assert.Equal(DialogResult.OK, wnd.DialogResult);
                // Each checked index sets its own bit: indices 1 and 2 give 2 | 4 = 6.
                Assert.Equal((1u << 1) | (1u << 2), wnd.BmsPrtSet.ParaValue);
                Assert.Equal(new[] { "rs485.xml", "chip.smbus" }, wnd.BmsPrtSet.ListPrtSet.ToArray());
            }
        }

        [Fact]
        public void CreateBarcodeReturnsTheStartBarcodeAndRows()
        {
            using (CreateBarcode wnd = new CreateBarcode())
            {
                // EndIndex is set before Show and comes back unchanged after OK.
                wnd.EndIndex = 8;
                wnd.Show();
                Find<TextBox>(wnd, "txtStartBarcode").Text = "ABC0012";
                Find<NumericUpDown>(wnd, "numericStart").Value = 3;
                PressOK(wnd);

                Assert.Equal(DialogResult.OK, wnd.DialogResult);
                Assert.Equal("ABC0012", wnd.StartBarcode);
                Assert.Equal(3, wnd.StartIndex);
                Assert.Equal(8, wnd.EndIndex);
            }
        }

        [Fact]
        public void CreateBarcodeRefusesABarcodeOfAnotherLengthThanConfigured()
        {
            // Check returns null when the code is accepted and a message otherwise. A length of 0
            // accepts this 7-character code, 7 matches it and 8 does not; a blank code is refused,
            // and so is a start of 5 above an end of 4.
            Assert.Null(CreateBarcode.Check("ABC0012", 1, 4, 0));
            Assert.Null(CreateBarcode.Check("ABC0012", 1, 4, 7));
            Assert.NotNull(CreateBarcode.Check("ABC0012", 1, 4, 8));
            Assert.NotNull(CreateBarcode.Check("  ", 1, 4, 0));
            Assert.NotNull(CreateBarcode.Check("ABC0012", 5, 4, 0));
        }

        [Fact]
        public void AtlPrtItemWritesBackOnlyTheSectionsItShows()
        {
            StepAtlPrt prt = new StepAtlPrt();
            prt.Atl.CCChg.P2Press = "1.5";
            prt.Atl.Safe.fireTempH = "60";
            // The item is built for a CCChg step, so it shows the CCChg section but not Safe.
            using (AtlPrtItem wnd = new AtlPrtItem(StepType.type.CCChg, true, true))
            {
                wnd.Init(SystemSet.StartMode.Formation, false);
                Assert.True(wnd.SetPrt(prt));
                StepAtlPrt back = new StepAtlPrt();
                Assert.True(wnd.GetPrt(back));

                Assert.Equal("1.5", back.Atl.CCChg.P2Press);
                // fireTempH was set in prt but its section is not shown, so back keeps "".
                Assert.Equal("", back.Atl.Safe.fireTempH);
            }
        }

        [Fact]
        public void AtlPrtItemFindsAValueThatIsNotANumber()
        {
            AtlPrtCCChg section = new AtlPrtCCChg { P2Press = "1.5", T4Temp = "4x" };
            // Returns the name of the first field whose text does not parse as a number; an empty
            // field is not treated as bad.
            Assert.Equal("T4Temp", AtlPrtItem.FindBadValue(section));
            section.T4Temp = "";
            Assert.Null(AtlPrtItem.FindBadValue(section));
        }

        [Fact]
        public void CurrRangeWindowReturnsThePickedStepRangeAndClearsWithTheEmptyEntry()
        {
            using (CurrRange wnd = new CurrRange())
            {
                wnd.ListStepRange = new List<float> { 10f, 50f, 100f };
                wnd.Range = "50";
                wnd.Show();
                ComboBox box = Find<ComboBox>(wnd, "comboBoxRange");
                // Range "50" selects index 2, so index 0 is the empty entry placed before 10, 50
                // and 100.
                Assert.Equal(2, box.SelectedIndex);
                // Index 3 is 100, which OK writes back as "100".
                box.SelectedIndex = 3;
                PressOK(wnd);
                Assert.Equal("100", wnd.Range);
            }
            using (CurrRange wnd = new CurrRange())
            {
                wnd.ListStepRange = new List<float> { 10f };
                wnd.Range = "10";
                wnd.Show();
                // Index 0 is the empty entry, so the range comes back as "".
                Find<ComboBox>(wnd, "comboBoxRange").SelectedIndex = 0;
                PressOK(wnd);
                Assert.Equal("", wnd.Range);
            }
        }

        [Fact]
        public void SlopeWindowReturnsItsSegmentsWithTheirTimesInMilliseconds()
        {
            using (SlopeWnd wnd = new SlopeWnd())
            {
                wnd.SlopeCount = "2";
                // The existing segment's time is 60000 ms, which the grid shows as "00:01:00".
                wnd.SetSlopeItems(new List<SlopeDisplayItem> { new SlopeDisplayItem { _start = 1, _end = 2, _time = 60000 } });
                wnd.Show();
                DataGridView grid = Find<DataGridView>(wnd, "dataGridViewSlope");
                Assert.Equal("00:01:00", grid.Rows[0].Cells[2].Value);
                // The new row's time is typed as 90 and comes back as 90000 ms.
                grid.Rows.Add("2", "0.5", "90");
                PressOK(wnd);

                Assert.Equal(DialogResult.OK, wnd.DialogResult);
                Assert.Equal("2", wnd.SlopeCount);
                List<SlopeDisplayItem> items = wnd.GetSlopeItems();
                Assert.Equal(2, items.Count);
                Assert.Equal(60000, items[0]._time);
                Assert.Equal(0.5, items[1]._end);
                Assert.Equal(90000, items[1]._time);
            }
        }

        [Fact]
        public void FollowStepWindowShowsTheSavedTimeLimitInMilliseconds()
        {
            using (FollowStepWnd wnd = new FollowStepWnd())
            {
                // LimitTime is held in milliseconds; 90000 is shown in days.hh:mm:ss form as
                // "0.00:01:30".
                wnd.FolStep = new FollowStep { LimitTime = "90000" };
                wnd.Show();

                Assert.Equal("0.00:01:30", Find<TextBox>(wnd, "txtLimitTime").Text);
            }
        }

        [Fact]
        public void RegeditWindowStoresNoCodeRegeditRejects()
        {
            // Reads the stored code first; both refused saves return false and must leave that
            // code as it was.
            string before = RegeditWnd.LoadRegedit().RegeditCode;
            Assert.False(RegeditWnd.SaveRegedit("G0000000000" + "20240101" + "1E0C0001FF"));
            Assert.False(RegeditWnd.SaveRegedit(""));
            Assert.Equal(before, RegeditWnd.LoadRegedit().RegeditCode);
        }
    }
}
