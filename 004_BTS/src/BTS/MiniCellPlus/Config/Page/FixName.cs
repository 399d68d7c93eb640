/*
 * Lets the user edit a table of fixture IDs and new names, and stores that table in the shared
 * _configPlus.dicFixIDRename dictionary. LoadPageWnd fills the grid from the dictionary. The
 * insert, delete and copy menu handlers then change the grid. VerifyParameIsLegal reads the grid
 * back into a new dictionary and returns false if a name is blank or an ID cannot be read.
 * SaveParame does nothing, so only the verify step updates the dictionary.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Common;
using Common.OperaDataGridView;
namespace BTS.MiniCellPlus.Config.Page
{
    /// <summary>
    /// 通道_夹具ID命名
    /// </summary>
    public partial class FixName : PageBasisWnd
    {
        public FixName()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 验证参数是否合法
        /// </summary>
        /// <returns></returns>
        public override bool VerifyParameIsLegal()
        {
            try
            {
                // The dictionary is replaced before any row is checked. If validation fails
                // part-way, the old contents are lost and only the rows before the failing one are
                // kept.
                _configPlus.dicFixIDRename = new Dictionary<int, string>();
                // The loop stops one short of RowCount, so the grid's last row is never read.
                // EditedFormattedValue is used so that a cell still being edited counts with the
                // text typed into it.
                for (int rowIndex = 0, rowCount = dataGridViewFixIDName.RowCount - 1; rowIndex < rowCount; rowIndex++)
                {
                    // An empty or non-numeric fixture ID makes Convert.ToInt32 throw; the catch
                    // below logs it, shows the message and returns false.
                    int fixIndex = Convert.ToInt32(dataGridViewFixIDName.Rows[rowIndex].Cells[colfixID.Index].EditedFormattedValue);
                    string newName = dataGridViewFixIDName.Rows[rowIndex].Cells[colRename.Index].EditedFormattedValue.ToString();
                    if (String.IsNullOrWhiteSpace(newName))
                    {
                        MessageBox.Show(String.Format(Common.Resource.Resource1.RenameFixCanNotBeEmpty, fixIndex));
                        return false;
                    }
                    // Indexer assignment, unlike Add, lets a repeated ID overwrite the earlier
                    // one: rows (5, "X") and (5, "Y") leave {5: "Y"}.
                    _configPlus.dicFixIDRename[fixIndex] = newName;
                }

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 资源语言显示
        /// </summary>
        public override void ShowHide()
        {
            colfixID.HeaderText = Common.Resource.Resource.FixtureID;
            colRename.HeaderText = Common.Resource.Resource.Rename;
        }

        /// <summary>
        /// 加载页面的数据
        /// </summary>
        public override void LoadPageWnd()
        {
            // Clearing first stops rows from an earlier load being duplicated. Each dictionary
            // entry then becomes one row, in the dictionary's enumeration order.
            dataGridViewFixIDName.Rows.Clear();
            foreach (var item in _configPlus.dicFixIDRename)
            {
                int rowIndex = dataGridViewFixIDName.Rows.Add();
                dataGridViewFixIDName.Rows[rowIndex].Cells[colfixID.Index].Value = item.Key;
                dataGridViewFixIDName.Rows[rowIndex].Cells[colRename.Index].Value = item.Value;
            }
        }

        /// <summary>
        /// Empty because VerifyParameIsLegal already writes the grid into _configPlus.
        /// </summary>
        public override void SaveParame()
        {
        }

        private void ToolStripInsertRows_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewCell currCell = dataGridViewFixIDName.CurrentCell;
                if (currCell == null)
                {
                    return;
                }
                DataGridViewRow dgvRow = new DataGridViewRow();
                // Adds a blank row directly below the current cell's row: with the current cell in
                // row 0, the new row goes to index 1. With no current cell, nothing happens.
                dataGridViewFixIDName.Rows.Insert(currCell.RowIndex + 1, dgvRow);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("dataGridViewFixIDName ToolStripInsertRows_Click Exception:" + ex.ToString());
                MessageBox.Show(ex.Message);
            }
        }

        private void ToolStripDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // The shared OperaDataGridView helper removes the row, using the menu's sender and
                // event args. Any exception it throws is logged and shown.
                OperaDataGridView.DeleteDataGridViewRow(sender, e);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("dataGridViewFixIDName ToolStripDelete_Click Exception:" + ex.ToString());
                MessageBox.Show(ex.Message);
            }
        }

        private void ToolStripCopy_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewCell currCell = dataGridViewFixIDName.CurrentCell;
                if (currCell == null)
                {
                    return;
                }
                // Copies the cell's committed Value, not text still being edited, and only when
                // that value is non-null.
                if (currCell.Value != null)
                {
                    Clipboard.SetDataObject(currCell.Value);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                MessageBox.Show(ex.Message);
            }
        }
    }
}
