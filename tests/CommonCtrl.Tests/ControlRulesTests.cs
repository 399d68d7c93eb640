/*
 * Drives the shared WinForms controls on real forms: a grid header's column menu, grid cloning,
 * restoring a form hidden from the taskbar, FormEx's title and settings button, and the load
 * progress bar's close label. Controls are added to a Form so they have a parent, and
 * Application.DoEvents lets queued window messages run before state is checked.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CommonCtrl;
using Xunit;

namespace CommonCtrl.Tests
{
    public class ControlRulesTests
    {
        /// <summary>
        /// Builds a grid with four named columns on the given form; the tests look columns up by
        /// these names.
        /// </summary>
        private static DataGridViewNF MakeGrid(Form form)
        {
            DataGridViewNF dgv = new DataGridViewNF();
            dgv.Columns.Add("colChl", "Channel");
            dgv.Columns.Add("colVolt", "Volt");
            dgv.Columns.Add("colCurr", "Curr");
            dgv.Columns.Add("colInner", "Inner");
            form.Controls.Add(dgv);
            return dgv;
        }

        [Fact]
        public void HeadMenuShowsChosenColumnsAndKeepsFrozenOnes()
        {
            using (Form form = new Form())
            {
                DataGridViewNF dgv = MakeGrid(form);
                // colVolt is in the shown list, colChl in the frozen list and colInner in the
                // third list. The menu ends up with three items, so colInner gets none, and
                // colCurr, in no list, starts hidden.
                DataGridViewHeadMenu menu = new DataGridViewHeadMenu(dgv,
                    new List<string> { "colVolt" }, new List<string> { "colChl" }, new List<string> { "colInner" });

                Assert.Equal(3, menu.Items.Count);
                Assert.True(dgv.Columns["colChl"].Visible);
                Assert.True(dgv.Columns["colVolt"].Visible);
                Assert.False(dgv.Columns["colCurr"].Visible);
                Assert.False(dgv.Columns["colInner"].Visible);
                // A frozen column stays visible and its menu item is disabled.
                Assert.False(menu.Items["colChl"].Enabled);

                ((ToolStripMenuItem)menu.Items["colCurr"]).Checked = true;
                ((ToolStripMenuItem)menu.Items["colVolt"]).Checked = false;
                // Setting Checked shows or hides the matching column at once, with no other call.
                Assert.True(dgv.Columns["colCurr"].Visible);
                Assert.False(dgv.Columns["colVolt"].Visible);
            }
        }

        [Fact]
        public void GridCloneCarriesColumnsAndSettingsButNoRows()
        {
            using (Form form = new Form())
            {
                DataGridViewNF dgv = MakeGrid(form);
                dgv.AllowUserToAddRows = false;
                dgv.ReDrawHead = false;
                dgv.bIntervalColor = false;
                // A row is added so that the clone's empty row list shows rows are not copied.
                dgv.Rows.Add("1", "3.2", "0.5", "x");

                DataGridViewNF copy = dgv.Clone();
                Assert.Equal(4, copy.Columns.Count);
                Assert.Equal("colVolt", copy.Columns[1].Name);
                Assert.Equal(0, copy.Rows.Count);
                // The custom properties are copied along with the columns.
                Assert.False(copy.ReDrawHead);
                Assert.False(copy.bIntervalColor);
            }
        }

        [Fact]
        public void ShowFormBringsBackAWindowHiddenToTheTray()
        {
            // The form is shown, taken off the taskbar and hidden before ShowForm is tried.
            using (NotifyIconForm form = new NotifyIconForm())
            {
                form.Show();
                form.ShowInTaskbar = false;
                form.Hide();
                Application.DoEvents();

                // ShowForm must undo all three steps: it makes the form visible, puts it back on
                // the taskbar and sets the normal window state.
                form.ShowForm();
                Application.DoEvents();
                Assert.True(form.Visible);
                Assert.True(form.ShowInTaskbar);
                Assert.Equal(FormWindowState.Normal, form.WindowState);
            }
        }

        [Fact]
        public void FormExShowsItsTextInTheTitleAndCallsOnSetClick()
        {
            using (SetForm form = new SetForm())
            {
                form.Text = "Settings";
                Assert.Equal("Settings", form.TitleText);
                form.ClickSet();
                Assert.Equal(1, form.SetClicks);
            }
        }

        /// <summary>
        /// Subclass that reaches FormEx's protected title label and settings picture box and counts
        /// calls to OnSetClick.
        /// </summary>
        private class SetForm : FormEx
        {
            public int SetClicks;

            public string TitleText
            {
                get { return lblTitle.Text; }
            }

            public void ClickSet()
            {
                PictureBox_Set.Visible = true;
                // InvokeOnClick raises Click as a user's click would, and FormEx routes it to
                // OnSetClick.
                InvokeOnClick(PictureBox_Set, System.EventArgs.Empty);
            }

            protected override void OnSetClick(object sender, System.EventArgs e)
            {
                SetClicks++;
                // Calling base keeps FormEx's own handling of the click.
                base.OnSetClick(sender, e);
            }
        }

        [Fact]
        public void LoadProgressBarCloseRaisesCustomUnload()
        {
            using (Form form = new Form())
            {
                LoadProgressBar bar = new LoadProgressBar();
                form.Controls.Add(bar);
                int unloads = 0;
                bar.CustomUnload += (s, e) => unloads++;
                // OnClick is protected, so reflection raises Click on each label inside the bar.
                foreach (Control c in bar.Controls)
                {
                    if (c is Label)
                    {
                        typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                            .Invoke(c, new object[] { System.EventArgs.Empty });
                    }
                }
                // Exactly one CustomUnload is raised, and the bar hides itself.
                Assert.Equal(1, unloads);
                Assert.False(bar.Visible);
            }
        }
    }
}
