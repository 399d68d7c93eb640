/*
 * Edits a selected flag for each fixture of every ZWJ-type device and stores it in
 * _sysConfig.DicFixDisable, keyed by device ID × 255 + fixture number. SetConfig builds the grid
 * rows from the device list returned by _client and from that map. GetConfig reads the grid back,
 * parsing both numbers out of each row's label, and replaces the map. Both leave the grid alone
 * unless _sysConfig.OneZwjSomeFix is set. The context-menu handlers and the grid handler change
 * rows or checkbox values, and each catches and logs its own errors.
 */
using Common;
using Common.Resource;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BTS.MiniCell352.Config
{
    public partial class AutoLineFixtureDisable : AutoLineConfigForm
    {
        public AutoLineFixtureDisable()
        {
            InitializeComponent();
            // This must run after InitializeComponent, because it overwrites the captions the
            // designer assigned to controls created there.
            RefreshLanguage();
        }

        public override bool OnApply()
        {
            // Accepts every state without checks. Validation of ID text happens per cell in
            // dataGridViewFixDisable_CellEndEdit.
            return true;
        }

        public override void GetConfig()
        {
            // This is stored before the mode check, so it is saved even when the grid stays empty.
            _sysConfig.IsFixDisable = checkWhethersort.Checked;
            try
            {
                if (!_sysConfig.OneZwjSomeFix)
                {
                    return;
                }
                Dictionary<int, bool> Dic = new Dictionary<int, bool>();
                foreach (DataGridViewRow row in dataGridViewFixDisable.Rows)
                {
                    // A row added from the menu has no checkbox value until set; such a row is
                    // not selected and is skipped.
                    if (row.Cells[colSelectFix.Index].Value == null)
                    {
                        continue;
                    }
                    // The checkbox value is a bool set by SetConfig or the menu handlers, and its
                    // text form "True"/"False" is what bool.Parse reads here.
                    bool bSelect = bool.Parse(row.Cells[colSelectFix.Index].Value.ToString());
                    int sFixID = 0;
                    // The label has the form device text "(" devId ")" text "(" fixNo ")" text, as
                    // SetConfig builds it. The parse relies on the resource texts holding no
                    // parentheses of their own.
                    string strFixID = row.Cells[colFixtrueID.Index].Value.ToString();
                    int begin = strFixID.IndexOf("(") + 1;
                    int end = strFixID.IndexOf(")");

                    string strDevID = strFixID.Substring(begin, end - begin);

                    // The second search starts at the first ")" so it finds the fixture number's
                    // "(", not the device's.
                    begin = strFixID.IndexOf("(", end) + 1;
                    end = strFixID.IndexOf(")", begin);

                    string strFixNo = strFixID.Substring(begin, end - begin);

                    if (!string.IsNullOrWhiteSpace(strDevID) && !string.IsNullOrWhiteSpace(strFixNo))
                    {
                        // The key combines both numbers, for example device 3, fixture 2 gives 3 ×
                        // 255 + 2 = 767. SetConfig looks values up with the same formula.
                        sFixID = int.Parse(strDevID) * 255 + int.Parse(strFixNo);
                        // Dictionary.Add throws on a repeated key. The catch then logs it, and
                        // because this happens before the map is replaced, the stored map stays as
                        // it was.
                        Dic.Add(sFixID, bSelect);
                    }

                }

                _sysConfig.DicFixDisable.Clear();
                _sysConfig.DicFixDisable = Dic;

            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetConfig函数异常:{0}", ex.Message));
            }
        }

        public override void SetConfig()
        {
            _loading = true;
            try
            {
                checkWhethersort.Checked = _sysConfig.IsFixDisable;
                // Only builds rows when the one-device-several-fixtures mode is on. Otherwise the
                // grid stays empty and GetConfig leaves the stored map as it is.
                if (!_sysConfig.OneZwjSomeFix)
                {
                    return;
                }

                // For each device returned, FixCountEachDev rows are added, numbered from 1. For
                // example, 2 devices with 4 fixtures each give 8 rows.
                List<int> DevIDList = _client.LookForAllDevID(DevType.type.ZWJ);
                if (DevIDList == null)
                {
                    return;
                }

                foreach (int devId in DevIDList)
                {
                    for (int i = 0; i < _sysConfig.FixCountEachDev; i++)
                    {
                        dataGridViewFixDisable.Rows.Add();
                        DataGridViewRow row = dataGridViewFixDisable.Rows[dataGridViewFixDisable.RowCount - 1];
                        row.Cells[colFixtrueID.Name].Value = Resource.device + "(" + devId.ToString() + ")"
                            + Resource.theDe + "(" + (i + 1).ToString() + ")" + Resource.GeFix;

                        // In the mode this check selects, the label cell cannot be edited, so
                        // GetConfig can still parse it.
                        if (SystemSet.IsWX(_sysConfigParam.sysSet.StartModee))
                        {
                            row.Cells[colFixtrueID.Name].ReadOnly = true;
                        }
                        // A fixture missing from the stored map shows as unselected, and GetConfig
                        // will then store it as false.
                        if (_sysConfig.DicFixDisable.ContainsKey((devId * 255 + (i + 1))))
                        {
                            row.Cells[colSelectFix.Name].Value = (_sysConfig.DicFixDisable[(devId * 255 + (i + 1))]);
                        }
                        else
                        {
                            row.Cells[colSelectFix.Name].Value = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("SetConfig函数异常:{0}", ex.Message));
            }
        }

        /// <summary>
        /// Reads the ID column as a plain integer rather than as a label, keeps only rows whose
        /// text parses, and replaces DicFixDisable with them. A repeated ID makes Add throw, which
        /// is logged and leaves the map unchanged.
        /// </summary>
        public void dataGridViewFixDisableSave()
        {
            try
            {
                Dictionary<int, bool> Dic = new Dictionary<int, bool>();
                foreach (DataGridViewRow row in dataGridViewFixDisable.Rows)
                {
                    // This throws on a row whose checkbox value is null, such as one just added
                    // from the menu. The whole save is then logged and skipped.
                    bool bSelect = bool.Parse(row.Cells[colSelectFix.Index].Value.ToString());
                    int iFixID = 0;
                    if (int.TryParse(row.Cells[colFixtrueID.Index].Value.ToString(), out iFixID))
                    {
                        Dic.Add(iFixID, bSelect);
                    }
                }
                //字典按夹具编号排序
                Dictionary<int, bool> sortDicDesc = Dic.OrderBy(objDic => objDic.Key).ToDictionary(pair => pair.Key, pair => pair.Value);
                _sysConfig.DicFixDisable = sortDicDesc;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("dataGridViewFixDisableSave函数异常:{0}", ex.Message));
            }
        }

        private void dataGridViewFixDisable_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only the ID column is checked. Checkbox edits pass through untouched.
                if (e.ColumnIndex == colFixtrueID.Index)
                {
                    // Commits the edit first so Value holds the typed text before it is parsed.
                    dataGridViewFixDisable.EndEdit();
                    uint uFixtrueID = 0;
                    // Text that is not an unsigned integer, such as "-3" or "abc", is cleared.
                    if (!uint.TryParse(dataGridViewFixDisable.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString(), out uFixtrueID))
                    {
                        dataGridViewFixDisable.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "";
                    }
                    else if (uFixtrueID == 0 || (long)uFixtrueID > _sysConfig.RealTotalFixCount)
                    {
                        dataGridViewFixDisable.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "";
                    }
                    dataGridViewFixDisable.Refresh();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("dataGridViewFixDisable_CellEndEdit函数异常:{0}", ex.Message));
            }
        }

        private void MenuItemSelect_Click(object sender, EventArgs e)
        {
            try
            {
                dataGridViewFixDisable.EndEdit();//最后一次点击右键菜单没有停止编辑， add，select时会异常
                // A row with any selected cell is marked. Several selected cells in one row just
                // set it again.
                foreach (DataGridViewCell cell in dataGridViewFixDisable.SelectedCells)
                {
                    dataGridViewFixDisable.Rows[cell.RowIndex].Cells[colSelectFix.Name].Value = true;
                }
                dataGridViewFixDisable.Refresh();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("MenuItemSelect_Click函数异常:{0}", ex.Message));
            }
        }
        private void MenuItemCancel_Click(object sender, EventArgs e)
        {
            try
            {
                dataGridViewFixDisable.EndEdit();
                foreach (DataGridViewCell cell in dataGridViewFixDisable.SelectedCells)
                {
                    dataGridViewFixDisable.Rows[cell.RowIndex].Cells[colSelectFix.Name].Value = false;
                }
                dataGridViewFixDisable.Refresh();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("MenuItemCancel_Click函数异常:{0}", ex.Message));
            }
        }
        /// <summary>
        /// Appends an empty row with no checkbox value. Its ID is typed in by the user and checked
        /// in dataGridViewFixDisable_CellEndEdit.
        /// </summary>
        private void MenuItemAdd_Click(object sender, EventArgs e)
        {
            try
            {
                dataGridViewFixDisable.Rows.Insert(dataGridViewFixDisable.RowCount);
                dataGridViewFixDisable.Refresh();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("MenuItemAdd_Click函数异常:{0}", ex.Message));
            }
        }

        private void MenuItemDel_Click(object sender, EventArgs e)
        {
            try
            {
                dataGridViewFixDisable.EndEdit();
                foreach (DataGridViewCell cell in dataGridViewFixDisable.SelectedCells)
                {
                    // Skips cells with a negative row index, which do not belong to a data row.
                    if (cell.RowIndex < 0)
                    {
                        continue;
                    }
                    dataGridViewFixDisable.Rows.Remove(dataGridViewFixDisable.Rows[cell.RowIndex]);
                }
                dataGridViewFixDisable.Refresh();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("MenuItemCancel_Click函数异常:{0}", ex.Message));
            }
        }

        private void MenuItemSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                dataGridViewFixDisable.EndEdit();
                foreach (DataGridViewRow row in dataGridViewFixDisable.Rows)
                {
                    row.Cells[colSelectFix.Name].Value = true;
                }
                dataGridViewFixDisable.Refresh();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("MenuItemSelectAll_Click函数异常:{0}", ex.Message));
            }
        }

        private void MenuItemInvertSelect_Click(object sender, EventArgs e)
        {
            try
            {
                dataGridViewFixDisable.EndEdit();
                foreach (DataGridViewRow row in dataGridViewFixDisable.Rows)
                {
                    // The cast expects every row to hold a bool, as rows built by SetConfig or
                    // marked by the menu handlers do.
                    bool bPre = (bool)row.Cells[colSelectFix.Name].Value;
                    row.Cells[colSelectFix.Name].Value = !bPre;
                }
                dataGridViewFixDisable.Refresh();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("MenuItemInvertSelect_Click函数异常:{0}", ex.Message));
            }
        }

        private void checkBoxIsFixDisable_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Replaces the fixed captions from the designer with the texts from Resource, and reuses
        /// Resource.IsFixDisable for both the hidden checkbox and the group title.
        /// </summary>
        void RefreshLanguage()
        {
            checkBoxIsFixDisable.Text = Resource.IsFixDisable;
            colFixtrueID.HeaderText = Resource.FixtureID;
            colSelectFix.HeaderText = Resource.select;
            groupPanelFixDisable.Text = Resource.IsFixDisable;

            MenuItemAdd.Text = Resource.add;
            MenuItemSelect.Text = Resource.select;
            MenuItemCancel.Text = Resource.cancel;
            MenuItemDel.Text = Resource.delete;
            MenuItemSelectAll.Text = Resource.selectAll;
            MenuItemInvertSelect.Text = Resource.InverseSelection;
            checkWhethersort.Text = Resource.whetherSort;
        }
    }
}
