/*
 * Each test builds a step page or window, finds its child controls by name, types values into them
 * and runs the page's own save or OK path, then checks the model that path filled or that it
 * refused the input. A refusal shows up either as an exception or as a message box, which a timer
 * closes so that the call can return. BMS control data is checked by saving a step to a uniquely
 * named temporary file and loading it back, and the file is removed afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Common;
using Steps.TelletiaProtect;
using Xunit;

namespace Steps.Tests
{
    /// <summary>
    /// The protection pages' value rules and a BMS control step's data kept in a step file.
    /// </summary>
    public class StepProtectionAndControlTests
    {
        /// <summary>
        /// Searches all nested controls. The cast and the [0] throw if no control has that name or
        /// it is of another type, so a renamed control fails the test at once.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        [Fact]
        public void PressurePageRefusesAVacuumUpperLimitNotAboveTheLowerOne()
        {
            using (TelletiaPrtPressure page = new TelletiaPrtPressure())
            {
                Common.TelletiaPrtWhole whole = new Common.TelletiaPrtWhole();
                Find<TextBox>(page, "txtBedVaccumL").Text = "20";
                Find<TextBox>(page, "txtBedVaccumH").Text = "50";
                // With lower 20 below upper 50, GetBed must not throw; this shows a valid pair is
                // accepted before the equal pair (50/50) and the reversed pair (50/20) are tried.
                page.GetBed(whole);

                Find<TextBox>(page, "txtBedVaccumL").Text = "50";
                Find<TextBox>(page, "txtBedVaccumH").Text = "50";
                Assert.ThrowsAny<Exception>(() => page.GetBed(whole));
                Find<TextBox>(page, "txtBedVaccumH").Text = "20";
                Assert.ThrowsAny<Exception>(() => page.GetBed(whole));
            }
        }

        /// <summary>
        /// Saving the step's SMBus page with a named row that has no operator is refused with a
        /// message, and the conditions the step had are kept.
        /// </summary>
        [Fact]
        public void ARefusedSmbusSaveKeepsTheStepsSmbusConditions()
        {
            // The step starts with one SOC condition. The assertions after the view is disposed
            // check that it is still the only one.
            OtherValue value = new OtherValue(new SysConfigParam(), 10);
            value.ListSmbusCnd.Add(new SmbusCnd { Name = "SOC", Value = 50, JumpLine = ConditionStep.jumpType.Type_Next });
            using (StepOtherView view = new StepOtherView(value))
            using (Timer timer = new Timer { Interval = 50 })
            {
                DataGridView grid = Find<DataGridView>(view, "dataGridViewSmbus");
                // The added row has a name but no operator, and that is what gets the save
                // refused.
                DataGridViewRow row = grid.Rows[grid.Rows.Add()];
                row.Cells["colName"].Value = "Temp";
                bool refused = false;
                // The refusal message holds up GetSmbusValue, so the timer, ticking on the same
                // thread, looks for a visible MessageBoxForm, records the refusal and closes the
                // box with OK.
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        if (f.GetType().Name == "MessageBoxForm" && f.Visible)
                        {
                            refused = true;
                            f.DialogResult = DialogResult.OK;
                        }
                    }
                };
                timer.Start();

                Assert.False(view.GetSmbusValue());
                Assert.True(refused);
            }
            Assert.Single(value.ListSmbusCnd);
            Assert.Equal("SOC", value.ListSmbusCnd[0].Name);
        }

        [Fact]
        public void BmsControlStepKeepsItsJumpAndPackagesInTheStepFile()
        {
            Common.DBC can = new Common.DBC { sendType = Common.DBC.Type.CANLine1OrCANLine3, CanID = 1 };
            can.messages.Add(new DBCMessage { Name = "Wake", nMessage_Id = 0x100 });
            Common.DBC rs485 = new Common.DBC { sendType = Common.DBC.Type.RS485Line1, CanID = 2 };
            StepItem ctrl = new StepItem(StepType.type.TypeControlStep) { StepID = 1 };
            ctrl.Limit.ctrlValue.ControlType = ControlStep.CtrlType.BMS;
            ctrl.Limit.ctrlValue.CtrlJump = ControlStep.CtrlJumpType.nextStep;
            ctrl.Limit.ctrlValue.ListBinDbc.AddRange(new[] { can, rs485 });
            Step step = new Step();
            step.ListStep.Add(ctrl);

            // The Guid keeps separate runs from sharing a file, and the finally block deletes it
            // even when an assertion fails.
            string file = Path.Combine(Path.GetTempPath(), "bmsctrl_" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                Assert.True(XmlStep.SaveStepFile(file, step, "8.0"));
                ControlStep back = XmlStep.LoadStepFile(file, "").ListStep[0].Limit.ctrlValue;

                Assert.Equal(ControlStep.CtrlType.BMS, back.ControlType);
                Assert.Equal(ControlStep.CtrlJumpType.nextStep, back.CtrlJump);
                Assert.Equal(2, back.ListBinDbc.Count);
                Assert.Equal("Wake", back.ListBinDbc[0].messages[0].Name);
                // Counts the packages by kind: the one CAN and the one RS485 package give CAN:1
                // RS485:1, and having no SMBus package gives SMBUS:0.
                Assert.Equal("CAN:1 RS485:1 SMBUS:0", back.GetBmsCtrlStepText());
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void SubRecordWindowReturnsTheChosenRecordKindWithItsBounds()
        {
            using (SubRecordWnd wnd = new SubRecordWnd())
            {
                wnd.EnableEdit = true;
                wnd.Show();
                Find<ComboBox>(wnd, "comboBoxType").Text = RecordStep.Text(RecordStep.recordType.分档MLC取整);
                Find<TextBox>(wnd, "txtL").Text = "1";
                Find<TextBox>(wnd, "txtH").Text = "5";
                Find<TextBox>(wnd, "txtRecordTime").Text = "10";
                // Clicking OK runs the window's own check. With Low 1 below High 5 and a record
                // time given, it closes with OK and fills Record.
                Find<Button>(wnd, "btnOK").PerformClick();

                Assert.Equal(DialogResult.OK, wnd.DialogResult);
                Assert.Equal(RecordStep.type.分档MLC取整, wnd.Record.RecordType);
                Assert.True(double.Parse(wnd.Record.Low) < double.Parse(wnd.Record.Upper));
                Assert.NotNull(wnd.Record.TimeRecord);
            }
        }
    }
}
