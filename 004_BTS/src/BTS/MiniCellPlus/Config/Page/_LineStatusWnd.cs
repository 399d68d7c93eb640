/*
 * Settings page that orders the line status steps using two grids: dataGridViewUse holds the
 * chosen statuses in order, and dataGridViewNoUse holds the rest. LoadPageWnd fills both grids
 * from _configPlus.listalStatusProgress. The buttons move rows between the grids or swap a row's
 * text with its neighbour. VerifyParameIsLegal writes the Use grid back into the config list and
 * checks it, which is why SaveParame is empty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BTS.MiniCellPlus.Config.Page
{
    public partial class _LineStatusWnd : PageBasisWnd
    {
        public _LineStatusWnd()
        {
            InitializeComponent();
        }

        public override bool VerifyParameIsLegal()
        {
            try
            {
                // Clearing first means the config list takes the grid's order even when the check
                // below fails.
                _configPlus.listalStatusProgress.Clear();
                foreach (DataGridViewRow row in dataGridViewUse.Rows)
                {
                    Common.AutoLinePlusConfig.LineStatusProgress.alStatusProgress progress = Common.AutoLinePlusConfig.LineStatusProgress.TextToProgress(row.Cells[0].Value.ToString());
                    // Text that maps to None is dropped, so a None row moved into the Use grid is
                    // not stored.
                    if (progress != Common.AutoLinePlusConfig.LineStatusProgress.alStatusProgress.None)
                    {
                        _configPlus.listalStatusProgress.Add(progress);
                    }
                }

                int indexReady = _configPlus.listalStatusProgress.FindIndex(item => item.Equals(Common.AutoLinePlusConfig.LineStatusProgress.alStatusProgress.Ready));
                int indexStart = _configPlus.listalStatusProgress.FindIndex(item => item.Equals(Common.AutoLinePlusConfig.LineStatusProgress.alStatusProgress.Start));
                int indexEnd = _configPlus.listalStatusProgress.FindIndex(item => item.Equals(Common.AutoLinePlusConfig.LineStatusProgress.alStatusProgress.End));
                // FindIndex returns the first match or -1, so the three must sit next to each
                // other in this order. [Ready, Start, End, X] gives 0,1,2 and passes. [Ready, X,
                // Start, End] gives 0,2,3 and fails because 0+1 != 2. A missing Start gives -1 and
                // also fails.
                if (indexReady < 0 || indexReady + 1 != indexStart || indexStart + 1 != indexEnd)
                {
                    MessageBox.Show(string.Format(@"可用的产线状态中，需存在按该先后顺序的状态'{0}-{1}-{2}'", Common.AutoLinePlusConfig.LineStatusProgress.Text(Common.AutoLinePlusConfig.LineStatusProgress.alStatusProgress.Ready), Common.AutoLinePlusConfig.LineStatusProgress.Text(Common.AutoLinePlusConfig.LineStatusProgress.alStatusProgress.Start), Common.AutoLinePlusConfig.LineStatusProgress.Text(Common.AutoLinePlusConfig.LineStatusProgress.alStatusProgress.End)));
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                Common.LogFile.LogErr(e.ToString());
                MessageBox.Show(e.Message);
                return false;
            }
        }

        public override void ShowHide()
        {
        }

        public override void LoadPageWnd()
        {
            // Both grids are cleared so that reloading never duplicates rows.
            dataGridViewUse.Rows.Clear();
            foreach (var item in _configPlus.listalStatusProgress)
            {
                dataGridViewUse.Rows.Add(new object[] { Common.AutoLinePlusConfig.LineStatusProgress.Text(item) });
            }

            dataGridViewNoUse.Rows.Clear();
            // Every enum value not already in use goes to the unused grid in declaration order,
            // None included.
            foreach (Common.AutoLinePlusConfig.LineStatusProgress.alStatusProgress item in Enum.GetValues(typeof(Common.AutoLinePlusConfig.LineStatusProgress.alStatusProgress)))
            {
                if (!_configPlus.listalStatusProgress.Contains(item))
                {
                    dataGridViewNoUse.Rows.Add(new object[] { Common.AutoLinePlusConfig.LineStatusProgress.Text(item) });
                }
            }
        }

        public override void SaveParame()
        {
        }

        private void btnColUp_Click(object sender, EventArgs e)
        {
            DataGridViewCell currentCell = dataGridViewUse.CurrentCell;
            // Nothing happens when there is no current cell or the top row is selected.
            if (currentCell == null || currentCell.RowIndex <= 0)
            {
                return;
            }
            // Only the cell values are swapped. Moving CurrentCell to the swapped cell keeps the
            // same item selected, so repeated clicks keep moving it upward.
            DataGridViewCell cell = dataGridViewUse.Rows[currentCell.RowIndex - 1].Cells[currentCell.ColumnIndex];
            Object _value = cell.Value;
            cell.Value = currentCell.Value;
            currentCell.Value = _value;
            dataGridViewUse.CurrentCell = cell;
        }

        private void btnColDown_Click(object sender, EventArgs e)
        {
            DataGridViewCell currentCell = dataGridViewUse.CurrentCell;
            // With AllowUserToAddRows off, RowCount - 1 is the last real row, and it cannot move
            // down.
            if (currentCell == null || currentCell.RowIndex >= dataGridViewUse.RowCount - 1)
            {
                return;
            }
            DataGridViewCell cell = dataGridViewUse.Rows[currentCell.RowIndex + 1].Cells[currentCell.ColumnIndex];
            Object _value = cell.Value;
            cell.Value = currentCell.Value;
            currentCell.Value = _value;
            dataGridViewUse.CurrentCell = cell;
        }

        private void ToRight(DataGridViewRow row)
        {
            // A value that is empty, whitespace or not a string makes `as string` give null or
            // blank, and the row stays where it is.
            if (string.IsNullOrWhiteSpace(row.Cells[0].Value as string))
            {
                return;
            }

            // The moved text is appended as a new last row of the unused grid.
            dataGridViewNoUse.Rows.Add();
            dataGridViewNoUse.Rows[dataGridViewNoUse.RowCount - 1].Cells[0].Value = row.Cells[0].Value;
            dataGridViewUse.Rows.Remove(row);
        }

        /// <summary>
        /// This is the mirror of ToRight: it moves a row's text from the unused grid to the end of
        /// the used grid.
        /// </summary>
        private void ToLeft(DataGridViewRow row)
        {
            if (string.IsNullOrWhiteSpace(row.Cells[0].Value as string))
            {
                return;
            }

            dataGridViewUse.Rows.Add();
            dataGridViewUse.Rows[dataGridViewUse.RowCount - 1].Cells[0].Value = row.Cells[0].Value;
            dataGridViewNoUse.Rows.Remove(row);
        }

        private void btnColToRigth_Click(object sender, EventArgs e)
        {
            // The selected rows are copied first because ToRight removes rows from the collection
            // that would otherwise still be enumerated.
            List<DataGridViewRow> dataGridViewRows = new List<DataGridViewRow>();
            foreach (DataGridViewRow dataGridViewRow in dataGridViewUse.SelectedRows)
            {
                dataGridViewRows.Add(dataGridViewRow);
            }

            foreach (var item in dataGridViewRows)
            {
                ToRight(item);
            }
        }

        private void btnToRightAll_Click(object sender, EventArgs e)
        {
            // Rows is snapshotted for the same reason, since each ToRight call removes a row from
            // dataGridViewUse.
            List<DataGridViewRow> dataGridViewRows = new List<DataGridViewRow>();
            foreach (DataGridViewRow dataGridViewRow in dataGridViewUse.Rows)
            {
                dataGridViewRows.Add(dataGridViewRow);
            }

            foreach (var item in dataGridViewRows)
            {
                ToRight(item);
            }
        }

        private void btnColToLeft_Click(object sender, EventArgs e)
        {
            // The selection is snapshotted because ToLeft removes rows from dataGridViewNoUse.
            List<DataGridViewRow> dataGridViewRows = new List<DataGridViewRow>();
            foreach (DataGridViewRow dataGridViewRow in dataGridViewNoUse.SelectedRows)
            {
                dataGridViewRows.Add(dataGridViewRow);
            }

            foreach (var item in dataGridViewRows)
            {
                ToLeft(item);
            }
        }

        private void btnToLeftAll_Click(object sender, EventArgs e)
        {
            // Rows is snapshotted because each ToLeft call shrinks dataGridViewNoUse.Rows.
            List<DataGridViewRow> dataGridViewRows = new List<DataGridViewRow>();
            foreach (DataGridViewRow dataGridViewRow in dataGridViewNoUse.Rows)
            {
                dataGridViewRows.Add(dataGridViewRow);
            }

            foreach (var item in dataGridViewRows)
            {
                ToLeft(item);
            }
        }

        private void dataGridViewUse_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Header cells report a negative row or column index and keep their default painting.
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }

            // The back colour is set on each paint, so after a row swap the highlight follows the
            // text. Ready, Start and End, the three statuses the validation requires, are shown in
            // chocolate.
            Common.AutoLinePlusConfig.LineStatusProgress.alStatusProgress progress = Common.AutoLinePlusConfig.LineStatusProgress.TextToProgress(dataGridViewUse.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
            if (progress == Common.AutoLinePlusConfig.LineStatusProgress.alStatusProgress.Ready
                || progress == Common.AutoLinePlusConfig.LineStatusProgress.alStatusProgress.Start
                || progress == Common.AutoLinePlusConfig.LineStatusProgress.alStatusProgress.End)
            {
                dataGridViewUse.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = System.Drawing.Color.Chocolate;
            }
            else
            {
                dataGridViewUse.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = System.Drawing.Color.White;
            }
        }
    }
}
