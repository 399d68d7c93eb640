/*
 * Checks that the step editor gives back the same step list after saving it to a step file and
 * opening that file again. One test passes a built Step to the editor through SetStep. The other
 * types a recipe into the editor's grid one cell at a time. Each test saves with SaveStepFile to a
 * temp path with a unique name, loads the file into a fresh editor with LoadStepFile, and compares
 * what GetStep returns. The grid helpers Open, Type and Choose take a cell through current cell,
 * edit mode and EndEdit, so values arrive the way typing does. Temp files are removed in finally
 * blocks even when an assertion fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common;
using Xunit;

namespace Steps.Tests
{
    /// <summary>
    /// The step editor's job: a step list made in the editor is saved to a step file and opened
    /// again with the same steps.
    /// </summary>
    public class StepEditFileTests
    {
        /// <summary>
        /// Builds a StepItem of type t and lets the caller write the limit fields straight into
        /// item.Limit, so each row of the test fits on one line; this relies on StepItem's
        /// initializer leaving Limit set.
        /// </summary>
        private static StepItem Item(StepType.type t, Action<StepLimitItem> set)
        {
            StepItem item = new StepItem { StepTypee = t };
            set(item.Limit);
            return item;
        }

        [Fact]
        public void StepListMadeInTheEditorIsSavedAndOpenedAgain()
        {
            // Init runs before any editor is built because both editors take this config object in
            // their constructors.
            SysConfigParam config = new SysConfigParam();
            config.Init();
            Step made = new Step();
            // Limits are strings, as StepLimitItem holds them; the checks after reloading parse
            // them with double.Parse, so "1000" and "1000.0" both pass.
            made.ListStep.Add(Item(StepType.type.CCChg, l => { l.limitCurr = "1000"; l.limitVolt = "4200"; l.cutoffCurr = "50"; }));
            made.ListStep.Add(Item(StepType.type.Rest, l => { l.limitTime = "600"; }));
            made.ListStep.Add(Item(StepType.type.CCD, l => { l.limitCurr = "1000"; l.cutoffVolt = "3000"; }));
            // The cycle row points back to step "1" with count "3"; these two are compared as
            // exact strings after reloading, unlike the numeric limits.
            made.ListStep.Add(Item(StepType.type.Cycle, l => { l.startStepID = "1"; l.cycleCount = "3"; }));
            // The End row has no limits, but the type sequence check covers every row, so the
            // editor must keep it through save and load.
            made.ListStep.Add(Item(StepType.type.End, l => { }));

            // A Guid in the name keeps concurrent runs from sharing a file; the finally block
            // deletes the file.
            string file = Path.Combine(Path.GetTempPath(), "stepedit_" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                using (StepEdit editor = new StepEdit(config))
                {
                    // The form is shown before SetStep so its controls have been created when the
                    // steps are loaded into them.
                    editor.Show();
                    editor.SetStep(made, false);
                    ((TextBox)editor.Controls.Find("txtCreator", true)[0]).Text = "tester";
                    // The creator is typed into the form's text box rather than set on the model,
                    // so GetStep must read it from the box; it comes back as back.Creator.
                    Assert.True(editor.SaveStepFile(file, editor.GetStep()));
                }

                // A second, separate editor ensures the checks below can only pass through data
                // that was written to the file.
                using (StepEdit editor = new StepEdit(config))
                {
                    editor.Show();
                    Assert.True(editor.LoadStepFile(file));
                    Step back = editor.GetStep();

                    Assert.Equal("tester", back.Creator);
                    // Compares the whole ordered sequence of step types, so a dropped, added or
                    // reordered row fails here.
                    Assert.Equal(made.ListStep.Select(s => s.StepTypee), back.ListStep.Select(s => s.StepTypee));
                    Assert.Equal(1000, double.Parse(back.ListStep[0].Limit.limitCurr));
                    Assert.Equal(4200, double.Parse(back.ListStep[0].Limit.limitVolt));
                    Assert.Equal(600, double.Parse(back.ListStep[1].Limit.limitTime));
                    Assert.Equal(3000, double.Parse(back.ListStep[2].Limit.cutoffVolt));
                    Assert.Equal("1", back.ListStep[3].Limit.startStepID);
                    Assert.Equal("3", back.ListStep[3].Limit.cycleCount);
                }
            }
            finally
            {
                // File.Delete does not throw for a missing file, so cleanup also works when the
                // save never created it.
                File.Delete(file);
            }
        }

        /// <summary>
        /// The cell of a row as the user opens it: made current, it must enter editing (the grid
        /// edits on enter), and its editing control is where the user types.
        /// </summary>
        private static Control Open(DataGridView grid, int row, string column)
        {
            // With a grid that edits on enter, setting CurrentCell already starts editing;
            // otherwise BeginEdit(true) starts it with the text selected.
            grid.CurrentCell = grid.Rows[row].Cells[column];
            if (!grid.IsCurrentCellInEditMode)
            {
                grid.BeginEdit(true);
            }
            // A locked cell fails here with its row and column named, instead of failing later on
            // a null EditingControl.
            Assert.True(grid.IsCurrentCellInEditMode, "row " + row + " " + column + " cannot be edited");
            return grid.EditingControl;
        }

        private static void Type(DataGridView grid, int row, string column, string text)
        {
            // Setting Text on the editing control and then calling EndEdit commits the value the
            // way typing does; EndEdit returns false when the grid's validation cancels, so a
            // refused value fails the assert.
            Open(grid, row, column).Text = text;
            Assert.True(grid.EndEdit());
        }

        /// <summary>
        /// The step type column's editing control is a ComboBox; the item is picked by the display
        /// text from StepType.Text, the same text the user sees.
        /// </summary>
        private static void Choose(DataGridView grid, int row, StepType.type t)
        {
            ((ComboBox)Open(grid, row, SysStepLimit.Text(SysStepLimit.type.STEP_TYPE))).SelectedItem = StepType.Text(t);
            Assert.True(grid.EndEdit());
        }

        /// <summary>Row 4's cells as shown, but the last (Other: a reopened step's saved values).</summary>
        private static string[] EndRow(DataGridView grid)
        {
            // Row 4 is the end-marker row after the four typed steps. Convert.ToString turns a
            // null cell value into "", so empty cells compare equal before and after the reload.
            return grid.Rows[4].Cells.Cast<DataGridViewCell>().Take(grid.ColumnCount - 1).Select(c => Convert.ToString(c.Value)).ToArray();
        }

        [Fact]
        public void RecipeTypedIntoTheStepListIsSavedAndOpenedAgain()
        {
            SysConfigParam config = new SysConfigParam();
            config.Init();
            // Column names come from SysStepLimit.Text, so the test finds the same columns
            // whatever text they carry.
            string volt = SysStepLimit.Text(SysStepLimit.type.LIMIT_VOLT);
            string curr = SysStepLimit.Text(SysStepLimit.type.LIMIT_CURR);
            string time = SysStepLimit.Text(SysStepLimit.type.TIME);
            // Each run gets its own folder, which Directory.Delete removes with its contents in
            // the finally block.
            string dir = Path.Combine(Path.GetTempPath(), "steplist_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "recipe.xml");
            // Holds row 4's cells as shown before saving; it is compared with the same row in the
            // reopened editor.
            string[] typedEnd = null;
            try
            {
                using (StepEdit editor = new StepEdit(config))
                {
                    editor.Show();
                    DataGridView grid = (DataGridView)editor.Controls.Find("dataGridView1", true)[0];
                    // Each row is locked until its type is chosen; the type cell of the next free
                    // row (the end marker) stays open for the next step.
                    Choose(grid, 0, StepType.type.Rest);
                    // The time is typed as hh:mm:ss; "00:00:10" is read back below as a limitTime
                    // that parses to 10.
                    Type(grid, 0, time, "00:00:10");
                    Choose(grid, 1, StepType.type.CCChg);
                    Type(grid, 1, volt, "4.2");
                    Type(grid, 1, curr, "1000");
                    Choose(grid, 2, StepType.type.CCD);
                    Type(grid, 2, volt, "2.8");
                    Type(grid, 2, curr, "1000");
                    Choose(grid, 3, StepType.type.Cycle);
                    // The cycle row's start and count are typed into columns 2 and 3 by position,
                    // each with its resource label and a colon in front; after reloading,
                    // startStepID and cycleCount are the bare "1" and "3".
                    Type(grid, 3, grid.Columns[2].Name, Common.Resource.Resource.startStep + ":1");
                    Type(grid, 3, grid.Columns[3].Name, Common.Resource.Resource.cycleCount + ":3");
                    // A cell the step's kind leaves locked is not opened.
                    grid.CurrentCell = grid.Rows[1].Cells[SysStepLimit.Text(SysStepLimit.type.CUTOFF_VOLT)];
                    // Moving to a cell that the CCChg row leaves locked must not start editing.
                    Assert.False(grid.IsCurrentCellInEditMode);
                    // Captured before saving, while the first editor's grid still exists.
                    typedEnd = EndRow(grid);
                    Assert.True(editor.SaveStepFile(file, editor.GetStep()));
                }

                using (StepEdit editor = new StepEdit(config))
                {
                    editor.Show();
                    Assert.True(editor.LoadStepFile(file));
                    List<StepItem> back = editor.GetStep().ListStep;
                    // Only the first four rows are compared; the end-marker row after them is
                    // checked separately through EndRow.
                    Assert.Equal(new[] { StepType.type.Rest, StepType.type.CCChg, StepType.type.CCD, StepType.type.Cycle },
                        back.Take(4).Select(s => s.StepTypee).ToArray());
                    Assert.Equal(10, double.Parse(back[0].Limit.limitTime));
                    Assert.Equal(4.2, double.Parse(back[1].Limit.limitVolt));
                    Assert.Equal(2.8, double.Parse(back[2].Limit.limitVolt));
                    // Both steps got the same typed "1000", so the two currents are compared with
                    // each other instead of with a fixed stored number.
                    Assert.Equal(double.Parse(back[1].Limit.limitCurr), double.Parse(back[2].Limit.limitCurr));
                    Assert.Equal("1", back[3].Limit.startStepID);
                    Assert.Equal("3", back[3].Limit.cycleCount);
                    // The end-marker row after the last step shows its type and values as typed.
                    Assert.Equal(typedEnd, EndRow((DataGridView)editor.Controls.Find("dataGridView1", true)[0]));
                }
            }
            finally
            {
                // The recursive delete removes recipe.xml together with the folder.
                Directory.Delete(dir, true);
            }
        }
    }
}
