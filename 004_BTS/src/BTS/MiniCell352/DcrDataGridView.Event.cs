/*
 * Handles the mouse and virtual-mode events that SetDgvEvent wires onto each grid. Cell values are
 * pulled on demand from that grid's slice of dicDcrType. A right-click on a column header opens
 * the column-visibility menu, and ticking a menu item shows or hides that column in every grid and
 * saves the choice. A plain click on a data row clears the selection in the other grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using AutoLine;
using Common;

namespace BTS.MiniCell352
{
    public partial class DcrDataGridView
    {
        /// <summary>
        /// In virtual mode the grid asks for each visible cell. The grid's name gives its 1-based
        /// key into dicDcrType, and the column name is passed to DcrType.StrToType to choose which
        /// DcrType value to show.
        /// </summary>
        private void dataGridViewDcr_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                DataGridView dgv = sender as DataGridView;
                int nIndex = GetDataGridViewIndex(dgv.Name);
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }

                // The row count comes from iChlCount, not from the data, so rows past the end of
                // this grid's slice, or a missing slice, are left blank.
                if (!dicDcrType.ContainsKey(nIndex) || e.RowIndex >= dicDcrType[nIndex].Count)
                {
                    return;
                }

                // The column is looked up in the first grid. ResetSingleDataGridView builds the
                // same column list for every grid, so the index lines up.
                DataGridViewCell dgvc = dataGridViewDcr1.Rows[e.RowIndex].Cells[e.ColumnIndex];
                DataGridViewColumn dgvcl = dataGridViewDcr1.Columns[dgvc.ColumnIndex];
                DcrType dcr = dicDcrType[nIndex][e.RowIndex];
                e.Value = DcrType.GetValue(DcrType.StrToType(dgvcl.Name), dcr);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewDcr_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The menu is shown at the current screen position of the cursor.
                _menuDcirStatusHead.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
        }

        /// <summary>
        /// 选择Detail Step菜单
        /// </summary>
        private void Item_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (sender is ToolStripMenuItem)
                {
                    ToolStripMenuItem item = (ToolStripMenuItem)sender;
                    bool check = item.Checked;
                    if (check)
                    {
                        if (!_listMenuDisplay.Contains(item.Name))
                        {
                            _listMenuDisplay.Add(item.Name);
                        }
                    }
                    else
                    {
                        if (_listMenuDisplay.Contains(item.Name))
                        {
                            _listMenuDisplay.Remove(item.Name);
                        }
                    }

                    // Applies the new state to the column of that name in each grid, so split
                    // grids stay in step.
                    foreach (var item2 in _listDicDataGridViewCol)
                    {
                        if (item2.ContainsKey(item.Name))
                        {
                            item2[item.Name].Visible = check;
                        }
                    }

                    // Saves straight away, so LoadDcirMenuDisplay restores the choice on the next
                    // Init.
                    SaveDcirMenuDisplay();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("Item_CheckedChanged() Exception:{0},", ex.ToString()));
            }
        }

        private void dataGridViewDcr_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // A Ctrl+left-click returns before CellClickClearSelect, so selections already
                // made in the other grid are kept.
                if (e.Button == MouseButtons.Left && ModifierKeys == Keys.Control)
                {
                    return;
                }

                // Any other click that is not a right-click, on a data row (the header row is -1),
                // leaves this grid as the only one with a selection. A right-click keeps all
                // selections.
                if (e.Button != MouseButtons.Right && e.RowIndex > -1)
                {
                    DataGridView dgv = sender as DataGridView;
                    int nIndex = GetDataGridViewIndex(dgv.Name);
                    CellClickClearSelect(nIndex);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("dataGridViewDcr_CellClick() Exception:{0},", ex.ToString()));
            }
        }
    }
}
