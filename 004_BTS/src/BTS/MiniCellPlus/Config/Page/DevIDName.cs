/*
 * Lets the user edit a table of device IDs and new names, and stores that table in the shared
 * _configPlus.dicDevIDRename dictionary. LoadPageWnd fills the grid from the dictionary. The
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
    /// 通道_设备ID命名
    /// </summary>
    public partial class DevIDName : PageBasisWnd
    {
        public DevIDName()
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
                _configPlus.dicDevIDRename = new Dictionary<int, string>();
                // The loop stops one short of RowCount, so the grid's last row is never read.
                // EditedFormattedValue is used so that a cell still being edited counts with the
                // text typed into it.
                for (int rowIndex = 0, rowCount = dataGridViewDevIDName.RowCount - 1; rowIndex < rowCount; rowIndex++)
                {
                    // An empty or non-numeric ID makes Convert.ToInt32 throw; the catch below logs
                    // it, shows the message and returns false.
                    int devID = Convert.ToInt32(dataGridViewDevIDName.Rows[rowIndex].Cells[colDevID.Index].EditedFormattedValue);
                    string newName = dataGridViewDevIDName.Rows[rowIndex].Cells[colRename.Index].EditedFormattedValue.ToString();
                    if (String.IsNullOrWhiteSpace(newName))
                    {
                        MessageBox.Show(String.Format(Common.Resource.Resource1.RenameDeviceCanNotBeEmpty, devID));
                        return false;
                    }
                    // Indexer assignment, unlike Add, lets a repeated ID overwrite the earlier
                    // one: rows (3, "A") and (3, "B") leave {3: "B"}.
                    _configPlus.dicDevIDRename[devID] = newName;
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
            colDevID.HeaderText = Common.Resource.Resource.devID;
            colRename.HeaderText = Common.Resource.Resource.Rename;
        }

        /// <summary>
        /// 加载页面的数据
        /// </summary>
        public override void LoadPageWnd()
        {
            // Clearing first stops rows from an earlier load being duplicated. Each dictionary
            // entry then becomes one row, in the dictionary's enumeration order.
            dataGridViewDevIDName.Rows.Clear();
            foreach (var item in _configPlus.dicDevIDRename)
            {
                int rowIndex = dataGridViewDevIDName.Rows.Add();
                dataGridViewDevIDName.Rows[rowIndex].Cells[colDevID.Index].Value = item.Key;
                dataGridViewDevIDName.Rows[rowIndex].Cells[colRename.Index].Value = item.Value;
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
                DataGridViewCell currCell = dataGridViewDevIDName.CurrentCell;
                if (currCell == null)
                {
                    return;
                }
                DataGridViewRow dgvRow = new DataGridViewRow();
                // Adds a blank row directly below the current cell's row: with the current cell in
                // row 2, the new row goes to index 3. With no current cell, nothing happens.
                dataGridViewDevIDName.Rows.Insert(currCell.RowIndex + 1, dgvRow);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("dataGridViewDevIDName ToolStripInsertRows_Click Exception:" + ex.ToString());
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
                LogFile.LogErr("dataGridViewDevIDName ToolStripDelete_Click Exception:" + ex.ToString());
                MessageBox.Show(ex.Message);
            }
        }

        private void ToolStripCopy_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewCell currCell = dataGridViewDevIDName.CurrentCell;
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
