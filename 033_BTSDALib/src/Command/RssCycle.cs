/*
 * Lets the user edit a list of cycle numbers in a one-column grid. Load copies ListCycle into the
 * rows, and CellValidating rejects any non-blank cell that is not an unsigned integer. OK rebuilds
 * ListCycle from the grid and closes with DialogResult.OK. Cancel, or an OK with no valid number,
 * leaves ListCycle as it was.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;

namespace BTSDALib.Command
{
    /// <summary>
    /// The cycle list of the RSS export (RssExport opens it on a double-click of its cycle box):
    /// one cycle number a row. The caller sets ListCycle before showing the dialog; after OK it
    /// holds the numbers entered, each once, in the order entered.
    /// </summary>
    public class RssCycle : Form
    {
        private readonly DataGridView dataGridView1 = new DataGridView();
        private readonly DataGridViewTextBoxColumn colCycle = new DataGridViewTextBoxColumn();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        /// <summary>
        /// On OK this field is replaced rather than changed in place, so a list the caller passed
        /// in keeps its old contents.
        /// </summary>
        private List<uint> _listCycle = new List<uint>();
        public List<uint> ListCycle
        {
            get { return _listCycle; }
            set { _listCycle = value; }
        }

        public RssCycle()
        {
            colCycle.HeaderText = "Cycle";
            colCycle.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colCycle.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView1.Columns.Add(colCycle);
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.AllowUserToResizeRows = false;
            dataGridView1.SetBounds(13, 12, 211, 301);
            // Validation runs as the user leaves a cell, so bad text is caught before OK reads the
            // grid.
            dataGridView1.CellValidating += dataGridView1_CellValidating;
            btnOK.SetBounds(30, 319, 75, 23);
            btnOK.Text = Common.Resource.Resource.ok;
            btnOK.Click += btnOK_Click;
            btnCancel.SetBounds(131, 319, 75, 23);
            btnCancel.Text = Common.Resource.Resource.cancel;
            // Closes without touching _listCycle and without setting DialogResult here.
            btnCancel.Click += (s, e) => Close();
            Controls.Add(dataGridView1);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            ClientSize = new System.Drawing.Size(238, 354);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Cycle";
            Load += RssCycle_Load;
        }

        private void RssCycle_Load(object sender, EventArgs e)
        {
            // This runs on Load, so ListCycle must be set before the form is shown; later changes
            // to it do not reach the grid.
            foreach (uint cycle in _listCycle)
            {
                dataGridView1.Rows.Add(cycle.ToString());
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            List<uint> list = new List<uint>();
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                // The new-row placeholder and cleared cells have no value and fail the null test.
                object value = row.Cells[colCycle.Index].Value;
                uint cycle;
                // Blank or unparsable cells are skipped, and a repeated number keeps only its
                // first place: rows 5, 3, 5 give 5, 3.
                if (value != null && uint.TryParse(value.ToString(), out cycle) && !list.Contains(cycle))
                {
                    list.Add(cycle);
                }
            }
            // With no valid number the dialog stays open and ListCycle is left unchanged.
            if (list.Count <= 0)
            {
                MessageBox.Show(string.Format(Common.Resource.Resource1.empty, "Cycle"));
                return;
            }
            _listCycle = list;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void dataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string value = e.FormattedValue as string;
            uint cycle;
            // Blank text passes so that a row can be left empty. Text such as "-1" or "2.5" fails
            // uint parsing, and e.Cancel keeps the focus in the cell until it is corrected.
            if (!string.IsNullOrWhiteSpace(value) && !uint.TryParse(value, out cycle))
            {
                MessageBox.Show(Common.Resource.Resource.inputFormatErr);
                e.Cancel = true;
            }
        }
    }
}
