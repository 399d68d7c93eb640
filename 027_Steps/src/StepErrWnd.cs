using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Common;

namespace Steps
{
    /// <summary>
    /// The window that lists what the 9S step check found: errors, then warnings, one a row with
    /// the step it is in. Each entry is "step[-condition]<tab>text" (Step9.CheckStep writes them
    /// so). It stays open beside the editor while the steps are mended; double-clicking a row
    /// goes to that step (CellDoubleClick). With warnings only, or errors when saving is allowed
    /// unchecked, "continue" goes on with the start or save that was stopped (OnIgnore).
    /// </summary>
    public class StepErrWnd : Form
    {
        public class StepErrEventArgs : EventArgs
        {
            /// <summary>"step" or "step-condition", as the entry names it ("" none).</summary>
            public string StepID { get; set; } = "";

            /// <summary>The condition's place in the step (0 none).</summary>
            public int CutoffIndex { get; set; }
        }

        public class IgnoreEventArgs : EventArgs
        {
            public StepErrWnd Wnd { get; set; }
        }

        private readonly DataGridView dataGridView = new DataGridView();
        private readonly Button btnIgnore = new Button();
        private readonly Button btnClose = new Button();

        public event Action<StepErrEventArgs> CellDoubleClick;

        public event Action<IgnoreEventArgs> OnIgnore;

        /// <summary>The check was made for a start (else for a save).</summary>
        public bool IsStartTest { get; private set; }

        public StepErrWnd()
        {
            Text = Common.Resource.Resource.tip;
            ClientSize = new Size(520, 300);
            StartPosition = FormStartPosition.CenterParent;
            dataGridView.Dock = DockStyle.Fill;
            dataGridView.ReadOnly = true;
            dataGridView.AllowUserToAddRows = false;
            dataGridView.AllowUserToDeleteRows = false;
            dataGridView.RowHeadersVisible = false;
            dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView.Columns.Add("colLevel", "");
            dataGridView.Columns.Add("colStep", Common.Resource.Resource.step);
            dataGridView.Columns.Add("colInfo", "");
            dataGridView.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView.CellDoubleClick += DataGridView_CellDoubleClick;
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            btnClose.Text = Common.Resource.Resource.cancel;
            btnIgnore.Text = Common.Resource.Resource.Continue;
            btnClose.Click += (s, e) => Close();
            btnIgnore.Click += BtnIgnore_Click;
            panel.Controls.Add(btnClose);
            panel.Controls.Add(btnIgnore);
            Controls.Add(dataGridView);
            Controls.Add(panel);
        }

        /// <summary>
        /// Splits an entry into its step ("3" or "3-2") and its text.
        /// </summary>
        public static void SplitEntry(string entry, out string stepID, out string text)
        {
            stepID = "";
            text = entry ?? "";
            int n = text.IndexOf('\t');
            if (n > 0)
            {
                stepID = text.Substring(0, n);
                text = text.Substring(n + 1);
            }
        }

        /// <summary>
        /// Shows the errors and warnings; the window is shown beside the owner the first time,
        /// brought to the front after. Ignore is offered for warnings only, or for a save when
        /// saving unchecked steps is allowed (bNotCheckWhenSave).
        /// </summary>
        public void ShowErr(List<string> listErr, List<string> listWarning, Form owner, bool bStart, bool bNotCheckWhenSave)
        {
            IsStartTest = bStart;
            dataGridView.Rows.Clear();
            int nErr = 0;
            foreach (string s in listErr ?? new List<string>())
            {
                AddRow(Common.Resource.Resource.error, s);
                nErr++;
            }
            foreach (string s in listWarning ?? new List<string>())
            {
                AddRow(Common.Resource.Resource.warning, s);
            }
            btnIgnore.Enabled = nErr == 0 || (!bStart && bNotCheckWhenSave);
            if (!Visible)
            {
                Show(owner);
            }
            else
            {
                if (WindowState == FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Normal;
                }
                Activate();
            }
        }

        private void AddRow(string level, string entry)
        {
            string stepID;
            string text;
            SplitEntry(entry, out stepID, out text);
            dataGridView.Rows.Add(level, stepID, text);
        }

        private void DataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || CellDoubleClick == null)
            {
                return;
            }
            string stepID = Convert.ToString(dataGridView.Rows[e.RowIndex].Cells[1].Value);
            StepErrEventArgs args = new StepErrEventArgs { StepID = stepID };
            string[] parts = stepID.Split('-');
            int n;
            if (parts.Length > 1 && int.TryParse(parts[1], out n))
            {
                args.CutoffIndex = n;
            }
            CellDoubleClick(args);
        }

        private void BtnIgnore_Click(object sender, EventArgs e)
        {
            Close();
            OnIgnore?.Invoke(new IgnoreEventArgs { Wnd = this });
        }
    }
}
