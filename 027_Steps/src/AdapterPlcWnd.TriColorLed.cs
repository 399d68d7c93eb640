/*
 * Edits the tri-color light list of the selected PLC's Led in a grid that holds no data of its
 * own: menu handlers change the item list, set the grid's RowCount, move the current cell and then
 * call SetCurrLedItem, which loads the chosen item into the side window for the PLC's protocol.
 * The shared state is _currLedItem (the row shown on the side), _listCopyLedItem (the copy buffer)
 * and _isLoading, which stops grid change events from firing ValueChangedEvent while the side
 * window loads. InitRead fills the read panel's combo boxes and grid columns, and builds the
 * column copy and paste submenus for the two signal grids.
 */
using Common;
using Common.Resource;
using DevComponents.DotNetBar;
using Regedit;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Steps
{
    public partial class AdapterPlcWnd : Form
    {
        /// <summary>
        /// 当前的设备
        /// </summary>
        private AdapterLed _currLed
        {
            // Gives null when no PLC is selected, otherwise that PLC's Led; the menu, cell and
            // list helpers below all check this value first, so with no PLC the grid behaves as if
            // it has no rows.
            get
            {
                if (_currPlc == null)
                    return null;
                return _currPlc.Led;
            }
        }

        /// <summary>
        /// Decides whether the LED context menu opens at all and which of its items are enabled,
        /// based on edit mode, the cursor position, the row count and the copy buffer.
        /// </summary>
        private void MenuStripLed_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (!_enableEdit||_currLed == null)
                {
                    e.Cancel = true;
                    return;
                }
                // Control.MousePosition is in screen coordinates; converting it to grid
                // coordinates lets a Y smaller than the header height mean the right-click landed
                // on the column headers, where the menu is cancelled.
                Point p = dataGridViewTriColorLightInfo.PointToClient(Control.MousePosition);
                if (p.Y < dataGridViewTriColorLightInfo.ColumnHeadersHeight)
                {
                    e.Cancel = true;
                    return;
                }
                // Delete and Clear are enabled only when the current LED has at least one item.
                if (GetLedRowCount() == 0)
                {
                    LedMenuItemDelete.Enabled = false;
                    LedMenuItemClear.Enabled = false;
                }
                else
                {
                    LedMenuItemDelete.Enabled = true;
                    LedMenuItemClear.Enabled = true;
                }
                if (_listCopyLedItem == null || _listCopyLedItem.Count <= 0)
                {
                    LedMenuItemPaste.Enabled = false;
                    LedMenuItemNextLine.Enabled = false;
                }
                else
                {
                    // Paste also needs the grid's selection to allow it, as decided by
                    // Rs485Edit.GetPasteEnabled; "next line" only needs a non-empty buffer because
                    // it appends after the selection.
                    LedMenuItemPaste.Enabled = Rs485Edit.GetPasteEnabled(dataGridViewTriColorLightInfo);
                    LedMenuItemNextLine.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Inserts a blank item below the current row, makes it current and loads it into the side
        /// window.
        /// </summary>
        private void LedMenuItemInsertDown_Click(object sender, EventArgs e)
        {
            try
            {
                int nCurRow = 0;
                if (dataGridViewTriColorLightInfo != null && dataGridViewTriColorLightInfo.CurrentCell != null)
                {
                    nCurRow = dataGridViewTriColorLightInfo.CurrentCell.RowIndex;
                }
                List<AdapterLedItem> listLedItem = GetListLedItem();
                // With an empty list the new item goes to index 0 whatever the current cell says;
                // otherwise it goes one past the current row, e.g. current row 2 of 5 gives index
                // 3.
                if (listLedItem.Count == 0)
                {
                    nCurRow = 0;
                }
                else
                {
                    nCurRow++;
                }
                listLedItem.Insert(nCurRow, new AdapterLedItem());
                _currLedItem = listLedItem[nCurRow];
                // RowCount must grow before CurrentCell is moved, or Rows[nCurRow] would not yet
                // exist when the item was appended at the end.
                dataGridViewTriColorLightInfo.RowCount = GetLedRowCount();
                dataGridViewTriColorLightInfo.CurrentCell = dataGridViewTriColorLightInfo.Rows[nCurRow].Cells[0];
                if (ValueChangedEvent != null)
                {
                    ValueChangedEvent();
                }
                // Reloads the side window with the new blank item.
                SetCurrLedItem();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Inserts a blank item at the current row, pushing that row down one; e.g. current row 2
        /// puts the new item at 2 and the old one at 3.
        /// </summary>
        private void LedMenuItemInsertUp_Click(object sender, EventArgs e)
        {
            try
            {
                int nCurRow = 0;
                if (dataGridViewTriColorLightInfo != null && dataGridViewTriColorLightInfo.CurrentCell != null)
                {
                    nCurRow = dataGridViewTriColorLightInfo.CurrentCell.RowIndex;
                }
                List<AdapterLedItem> listLedItem = GetListLedItem();
                // List.Insert accepts indices from 0 to Count, so the handler returns when the
                // current row lies beyond that; with no current cell the index stays 0 and the
                // item goes first.
                if (listLedItem.Count < nCurRow)
                {
                    return;
                }
                listLedItem.Insert(nCurRow, new AdapterLedItem());
                _currLedItem = listLedItem[nCurRow];
                dataGridViewTriColorLightInfo.RowCount = GetLedRowCount();
                dataGridViewTriColorLightInfo.CurrentCell = dataGridViewTriColorLightInfo.Rows[nCurRow].Cells[0];
                if (ValueChangedEvent != null)
                {
                    ValueChangedEvent();
                }
                SetCurrLedItem();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Asks for confirmation, then removes every selected row from both the LED's item list and
        /// the grid, picks a new current item and refreshes the side window.
        /// </summary>
        private void LedMenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                List<AdapterLedItem> listLedItem = GetListLedItem();
                if (listLedItem.Count <= 0)
                {
                    return;
                }
                DialogResult dr = MessageBox.Show(Resource.makeSureDelete, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr != DialogResult.Yes)
                {
                    return;
                }
                // The dictionary keys are the row indices of the selected rows; each key is used
                // both on the item list and on the grid's rows.
                Dictionary<int, DataGridViewRow> dictSelectRow = NetCommWnd.GetSelectRow(dataGridViewTriColorLightInfo, false);
                foreach (KeyValuePair<int, DataGridViewRow> kvp in dictSelectRow)
                {
                    //移除
                    listLedItem.RemoveAt(kvp.Key);
                    //移除界面的行
                    dataGridViewTriColorLightInfo.Rows.RemoveAt(kvp.Key);
                }
                // The new current item is the one now under the grid's current cell; once the list
                // has no item at that index, the side window is given null.
                int nCurRow = 0;
                if (dataGridViewTriColorLightInfo != null && dataGridViewTriColorLightInfo.CurrentCell != null)
                {
                    nCurRow = dataGridViewTriColorLightInfo.CurrentCell.RowIndex;
                }
                if (listLedItem.Count > nCurRow)
                {
                    _currLedItem = listLedItem[nCurRow];
                }
                else
                {
                    _currLedItem = null;
                }
                dataGridViewTriColorLightInfo.RowCount = GetLedRowCount();
                // Change listeners are told only when at least one row was selected and removed.
                if (dictSelectRow.Count > 0)
                {
                    if (ValueChangedEvent != null)
                    {
                        ValueChangedEvent();
                    }
                }
                if (dataGridViewTriColorLightInfo.RowCount == 0)//尝试将界面的控件归位
                {
                    ResetCtrolValueLed();
                }
                SetCurrLedItem();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Fills the copy buffer with a Clone of each selected item, replacing whatever the buffer
        /// held before; nothing happens when the list or the selection is empty.
        /// </summary>
        private void LedMenuItemCopy_Click(object sender, EventArgs e)
        {
            try
            {
                List<AdapterLedItem> listLedItem = GetListLedItem();
                if (listLedItem.Count <= 0)
                {
                    return;
                }
                // The order of the keys returned here fixes the order in which items land in the
                // buffer and are later pasted.
                List<int> listRowIndex = NetCommWnd.GetSelectRow(dataGridViewTriColorLightInfo, true).Keys.ToList();
                if (listRowIndex.Count <= 0)
                {
                    return;
                }
                //copy的命令始终保留开始和结束的顺序，就像A ,soh stx xh
                _listCopyLedItem = new List<AdapterLedItem>();
                foreach (int index in listRowIndex)
                {
                    _listCopyLedItem.Add(listLedItem[index].Clone());
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Writes the copy buffer into the list starting at nStart, overwriting existing rows and
        /// appending past the end, then selects the pasted rows and makes the last one current.
        /// </summary>
        public void PasteLedItem(DataGridView dataGridView, bool bCurrent = true)
        {
            try
            {
                // The selection is read from the grid passed in; its first row is the start for a
                // plain paste, and the row after its last is the start for "next line"; with
                // nothing selected pasting starts at row 0.
                List<int> listRowIndex = NetCommWnd.GetSelectRow(dataGridView, true).Keys.ToList();
                if (_listCopyLedItem == null || _listCopyLedItem.Count <= 0)
                {
                    return;
                }
                List<AdapterLedItem> listLedItem = GetListLedItem();
                int nStart = 0;
                if (listRowIndex.Count > 0)
                {
                    if (bCurrent)
                    {
                        nStart = listRowIndex.First();
                    }
                    else
                    {
                        nStart = listRowIndex.Last() + 1;
                    }
                }
                // Worked example: a 3-item buffer, a selection of rows 4 and 5 and bCurrent false
                // give nStart 6 and nEnd 8; on a 7-item list row 6 is overwritten and two items
                // are appended as rows 7 and 8.
                int nCount = _listCopyLedItem.Count;
                int nEnd = nStart + nCount - 1;
                int i = nStart;
                int j = 0;
                while (i <= nEnd)
                {
                    // Because i rises by one each pass and Add appends at index Count, every
                    // appended item ends up exactly at index i, so rows nStart to nEnd always
                    // exist after the loop.
                    if (listLedItem.Count > i)
                    {
                        listLedItem[i] = _listCopyLedItem[j].Clone();
                    }
                    else
                    {
                        listLedItem.Add(_listCopyLedItem[j].Clone());
                    }
                    i++;
                    j++;
                }
                _currLedItem = listLedItem[nEnd];
                // RowCount is refreshed before CurrentCell and the selection loop, which index
                // rows up to nEnd that may only now exist.
                dataGridView.RowCount = GetLedRowCount();
                dataGridView.CurrentCell = dataGridView.Rows[nEnd].Cells[0];
                for (int k = nStart; k <= nEnd; k++)
                {
                    dataGridView.Rows[k].Selected = true;
                }
                if (ValueChangedEvent != null)
                {
                    ValueChangedEvent();
                }
                SetCurrLedItem();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Plain paste starts at the first selected row and overwrites from there.
        /// </summary>
        private void LedMenuItemPaste_Click(object sender, EventArgs e)
        {
            try
            {
                PasteLedItem(dataGridViewTriColorLightInfo, true);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// "Next line" paste starts one row after the last selected row.
        /// </summary>
        private void LedMenuItemNextLine_Click(object sender, EventArgs e)
        {
            try
            {
                PasteLedItem(dataGridViewTriColorLightInfo, false);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Empties the current LED's item list and the copy buffer, and resets the grid and both
        /// side windows.
        /// </summary>
        private void LedMenuItemClear_Click(object sender, EventArgs e)
        {
            try
            {
                List<AdapterLedItem> listLedItem = GetListLedItem();
                // The change event is raised before clearing and only when there was something to
                // clear, so clearing an empty list does not mark the data as changed.
                if (listLedItem.Count > 0)
                {
                    if (ValueChangedEvent != null)
                    {
                        ValueChangedEvent();
                    }
                }
                listLedItem.Clear();
                if (_listCopyLedItem != null)
                {
                    _listCopyLedItem.Clear();
                }
                _currLedItem = null;
                ResetCtrolValueLed();//恢复界面上的数据
                SetCurrLedItem();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Makes the clicked row's item current and reloads the side window; header cells (index
        /// -1) and rows beyond the list are ignored.
        /// </summary>
        private void dataGridViewTriColorLightInfo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                {
                    return;
                }
                if (_currPlc == null)
                {
                    return;
                }
                List<AdapterLedItem> listLedItem = GetListLedItem();
                if (e.RowIndex >= listLedItem.Count)
                {
                    return;
                }
                //刷新右侧界面上功
                if (listLedItem[e.RowIndex] != _currLedItem)
                {
                    _currLedItem = listLedItem[e.RowIndex];
                    SetCurrLedItem();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Double-clicking a cell in the Zwj column opens a dialog to edit the row's ListZwjIP;
        /// other columns and header cells are ignored.
        /// </summary>
        private void dataGridViewTriColorLightInfo_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex != colTriColorZwj.Index)
                {
                    return;
                }
                if (_currLed == null)
                {
                    return;
                }
                List<AdapterLedItem> listLedItem = GetListLedItem();
                int nRowCount = listLedItem.Count;
                if (e.RowIndex >= nRowCount)
                {
                    return;
                }
                AdapterLedItem ledItem = listLedItem[e.RowIndex];
                AddZwjIPWnd wnd = new AddZwjIPWnd();
                wnd.ListZwjIp = ledItem.ListZwjIP;
                // The dialog gets the form's edit flag, so the list can be viewed even when
                // editing is off.
                wnd.EnableEdit = _enableEdit;
                if (wnd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The list from the dialog is written back on every OK, but the cell is
                    // redrawn and listeners told only when the dialog reports a change.
                    ledItem.ListZwjIP = wnd.ListZwjIp;
                    if (wnd.IsChanged)
                    {
                        // Invalidating the cell makes the grid ask CellValueNeeded again, which
                        // shows the new GetZwjIpStr text.
                        dataGridViewTriColorLightInfo.InvalidateCell(e.ColumnIndex, e.RowIndex);
                        if (ValueChangedEvent != null)
                        {
                            ValueChangedEvent();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Supplies each cell's display value on demand from the item list; the Fill column is
        /// given no value, and rows beyond the list get none.
        /// </summary>
        private void dataGridViewTriColorLightInfo_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex == colTriColorFill.Index)
                {
                    return;
                }
                if (_currLed == null)
                {
                    return;
                }
                List<AdapterLedItem> listLedItem = GetListLedItem();
                int nRowCount = listLedItem.Count;
                if (e.RowIndex >= nRowCount)
                {
                    return;
                }
                AdapterLedItem ledItem = listLedItem[e.RowIndex];
                if (e.ColumnIndex == colTriColorIndex.Index)
                {
                    // The index column is 1-based and computed from the row position, so row 0
                    // shows "1" and the numbers shift on their own after inserts and deletes.
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else if (e.ColumnIndex == colTriColorLevelIndex.Index)
                {
                    e.Value = ledItem.LevelIndex;
                }
                else if (e.ColumnIndex == colTriColorZwj.Index)
                {
                    e.Value = ledItem.GetZwjIpStr();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Writes an edited cell back into its item; only the LevelIndex column is stored, the
        /// index and Fill columns are skipped at once, and a value pushed for any other column is
        /// dropped.
        /// </summary>
        private void dataGridViewTriColorLightInfo_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                    return;
                if (e.ColumnIndex == colTriColorIndex.Index || e.ColumnIndex == colTriColorFill.Index)
                    return;
                if (_currLed == null)
                {
                    return;
                }
                List<AdapterLedItem> listLedItem = GetListLedItem();
                int nRowCount = listLedItem.Count;
                if (e.RowIndex >= nRowCount)
                {
                    return;
                }
                // A null cell value is stored as an empty string rather than null.
                string sCellValue = string.Empty;
                if (e.Value != null)
                    sCellValue = e.Value.ToString();
                AdapterLedItem ledItem = listLedItem[e.RowIndex];
                if (e.ColumnIndex == colTriColorLevelIndex.Index)
                {
                    ledItem.LevelIndex = sCellValue;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Marks the data as changed after an edit in the grid, except while _isLoading is set
        /// during SetCurrLedItem.
        /// </summary>
        private void dataGridViewTriColorLightInfo_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (_isLoading)
                {
                    return;
                }
                if (ValueChangedEvent != null)
                {
                    ValueChangedEvent();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewTriColorLightInfo_Validating(object sender, CancelEventArgs e)
        {
        }

        private void dataGridViewTriColorLightInfo_Scroll(object sender, ScrollEventArgs e)
        {

        }

        private void dataGridViewTriColorLightInfo_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        /// <summary>
        /// 设置指定灯所有功能的标识
        /// </summary>
        public void SetFunTypeLed()
        {
            // Hands the current node to the specified-protocol side window and has it refresh its
            // function types; the custom window is not touched.
            try
            {
                if (_ledSpcWnd != null)
                {
                    _ledSpcWnd.CurrNode = _currNode;
                    _ledSpcWnd.SetFunType();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 获取灯协议的行
        /// </summary>
        /// <returns></returns>
        private int GetLedRowCount()
        {
            // Counts the items of the current LED; a null list counts as zero rows.
            List<AdapterLedItem> listLedItem = GetListLedItem();
            if (listLedItem != null)
            {
                return listLedItem.Count;
            }
            return 0;
        }

        /// <summary>
        /// Gives the current LED's ListLedItem, or, with no LED, a new empty list, so handlers
        /// working on it with no PLC selected change no model; after an exception it also gives an
        /// empty list.
        /// </summary>
        private List<AdapterLedItem> GetListLedItem()
        {
            try
            {
                List<AdapterLedItem> listLedItem = new List<AdapterLedItem>();
                if (_currLed != null)
                {
                    listLedItem = _currLed.ListLedItem;
                }
                return listLedItem;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return new List<AdapterLedItem>();
            }
        }
        /// <summary>
        /// 设置灯的datagridview的编辑状态
        /// </summary>
        /// <param name="bEnabled"></param>
        private void SetLedDataGridViewEnabled(bool bEnabled)
        {
            // Sets ReadOnly on every column other than colIndex and colFill to the opposite of
            // bEnabled; those two keep whatever ReadOnly they already have.
            try
            {
                int nCount = dataGridViewTriColorLightInfo.ColumnCount;
                for (int i = 0; i < nCount; i++)
                {
                    DataGridViewColumn col = dataGridViewTriColorLightInfo.Columns[i];
                    if (col != colIndex && col != colFill) //这两列不允许编辑
                    {
                        col.ReadOnly = !bEnabled;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 设置灯的当前行的控件信息
        /// </summary>
        private void SetCurrLedItem()
        {
            // Loads _currLedItem, which may be null, into the side window matching the PLC's
            // protocol: the custom window for Custom, the specified window for any other type.
            try
            {
                // _isLoading stays true while the side window loads so CellValueChanged in this
                // grid raises no ValueChangedEvent; the finally block clears it even after the
                // early returns or an exception.
                _isLoading = true;
                if (_currPlc == null)
                {
                    return;
                }
                if (_currPlc.ProtoType == Common.AdapterEnum.ProtoTypes.Custom) //自定义
                {
                    if (_ledCustomWnd == null)
                    { return; }
                    _ledCustomWnd.SetCurrInfo(_currNode, _currLedItem);
                }
                else //指定的
                {
                    if (_ledSpcWnd == null)
                    { return; }
                    _ledSpcWnd.SetCurrInfo(_currNode, _currLedItem);
                }
                _isLoading = false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            finally
            {
                _isLoading = false;
            }
        }
        /// <summary>
        /// 设置灯界面的值
        /// </summary>
        private void SetLedValue()
        {
            try
            {
                bool bContains = true;
                // With no PLC the custom window is shown, the grid is emptied and the side window
                // is loaded with null.
                if (_currPlc == null)
                {
                    bContains = panelTriColor2.Controls.Contains(_ledCustomWnd);
                    if (!bContains)
                    {
                        panelTriColor2.Controls.Clear();
                        panelTriColor2.Controls.Add(_ledCustomWnd);
                    }
                    dataGridViewTriColorLightInfo.RowCount = 0;
                    _currLedItem = null;
                    SetCurrLedItem();
                    return;
                }
                if (_currPlc.ProtoType == Common.AdapterEnum.ProtoTypes.Custom)
                {
                    bContains = panelTriColor2.Controls.Contains(_ledCustomWnd);
                }
                else
                {
                    bContains = panelTriColor2.Controls.Contains(_ledSpcWnd);
                }
                // The panel is cleared and refilled only when the needed window is not already in
                // it, so switching to a PLC with the same protocol keeps the shown window in
                // place.
                if (!bContains)
                {
                    panelTriColor2.Controls.Clear();
                    if (_currPlc.ProtoType == Common.AdapterEnum.ProtoTypes.Custom)
                    {
                        panelTriColor2.Controls.Add(_ledCustomWnd);
                    }
                    else
                    {
                        panelTriColor2.Controls.Add(_ledSpcWnd);
                    }
                }
                List<AdapterLedItem> listLedItem = GetListLedItem();
                // Dropping to zero rows first means the rows are rebuilt, and their values fetched
                // again, even when the new PLC has as many items as the old one.
                dataGridViewTriColorLightInfo.RowCount = 0;
                dataGridViewTriColorLightInfo.RowCount = listLedItem.Count;
                if (listLedItem.Count > 0)
                {
                    dataGridViewTriColorLightInfo.CurrentCell = dataGridViewTriColorLightInfo.Rows[0].Cells[0];
                    _currLedItem = listLedItem[0];
                }
                else
                {
                    _currLedItem = null;
                }
                SetCurrLedItem();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 恢复灯部分的控件的值
        /// </summary>
        public void ResetCtrolValueLed()
        {
            // Empties the grid and resets both side windows, loading each with null whatever the
            // current protocol is.
            try
            {
                dataGridViewTriColorLightInfo.RowCount = 0;
                if (_ledCustomWnd != null)
                {
                    _ledCustomWnd.ResetCtrolValue();
                    _ledCustomWnd.SetCurrInfo(_currNode, null);
                }
                if (_ledSpcWnd != null)
                {
                    _ledSpcWnd.ResetCtrolValue();
                    _ledSpcWnd.SetCurrInfo(_currNode, null);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Sets up the read panel: lines up the jump-header controls, fills the combo boxes and
        /// grid combo columns from AdapterEnum's default lists, then rebuilds the function list and
        /// the column copy submenus.
        /// </summary>
        public void InitRead()
        {
            try
            {
                llbJumpCharStr.Width = lblReqData.Width;
                // Location is relative to the parent, so subtracting the group box's X puts the
                // text box at txtReqData's X when the group box and txtReqData share a parent.
                txtJumpCharStr.Location = new Point(txtReqData.Location.X - groupBoxJumpHeadInfo.Location.X, txtJumpCharStr.Location.Y);
                txtJumpCharStr.Width = txtReqData.Width;
                lblJumpLen.Location = llbJumpCharStr.Location;
                lblJumpLen.Width = lblReqData.Width;
                txtJumpLen.Location = new Point(txtReqData.Location.X - groupBoxJumpHeadInfo.Location.X, txtJumpLen.Location.Y);
                txtJumpLen.Width = txtReqData.Width;

                comboBoxDataContentFormat.Items.Clear();
                foreach (AdapterEnum.DataContentTypes item in AdapterEnum.DefaultDataContentTypes)
                {
                    comboBoxDataContentFormat.Items.Add(AdapterEnum.Text(item));
                }
                comboBoxDataContentFormat.SelectedIndex = 0;

                comboBoxStringInput.Items.Clear();
                foreach (AdapterEnum.InputTypes item in AdapterEnum.DefaultInputTypes)
                {
                    comboBoxStringInput.Items.Add(AdapterEnum.Text(item));
                }
                comboBoxStringInput.SelectedIndex = 0;


                comboBoxCommTxRxMode.Items.Clear();
                foreach (AdapterEnum.TxRxModes item in AdapterEnum.DefaultTxRxModes)
                {
                    comboBoxCommTxRxMode.Items.Add(AdapterEnum.Text(item));
                }
                comboBoxCommTxRxMode.SelectedIndex = 0;
                // Called after the TxRx mode combo has its first entry selected.
                SetReqRespText();
                comboBoxJumpType.Items.Clear();
                foreach (AdapterEnum.HeadJumpTypes item in AdapterEnum.DefaultHeadJumpTypes)
                {
                    comboBoxJumpType.Items.Add(AdapterEnum.Text(item));
                }
                comboBoxJumpType.SelectedIndex = 0;


                // Combo column items get no selection; each cell picks its own value from these
                // lists.
                colSpcSigDataType.Items.Clear();
                foreach (AdapterEnum.DataTypes item in AdapterEnum.DefaultDataTypes)
                {
                    colSpcSigDataType.Items.Add(AdapterEnum.Text(item));
                }

                colOrder.Items.Clear();
                foreach (AdapterEnum.EndianTypes item in AdapterEnum.DefaultEndianTypes)
                {
                    colOrder.Items.Add(AdapterEnum.Text(item));
                }
                colDataFormat.Items.Clear();
                foreach (AdapterEnum.DataTypes item in AdapterEnum.DefaultDataTypes)
                {
                    colDataFormat.Items.Add(AdapterEnum.Text(item));
                }
                colSigned.Items.Clear();
                colSigned.Items.Add("Signed");
                colSigned.Items.Add("Unsigned");
                // The order no then yes gives "no" index 0 and "yes" index 1 in both hidden
                // columns.
                colHidden.Items.Clear();
                colHidden.Items.Add(Resource.no);
                colHidden.Items.Add(Resource.yes);
                colSpcHidden.Items.Clear();
                colSpcHidden.Items.Add(Resource.no);
                colSpcHidden.Items.Add(Resource.yes);
                colValidateCmdOption.Items.Clear();
                foreach (AdapterEnum.CompareTypes item in AdapterEnum.DefaultCompareTypes)
                {
                    colValidateCmdOption.Items.Add(AdapterEnum.Text(item));
                }
                colValidateInputType.Items.Clear();
                foreach (AdapterEnum.InputTypes item in AdapterEnum.DefaultInputTypes)
                {
                    colValidateInputType.Items.Add(AdapterEnum.Text(item));
                }
                ResetComboBoxFunType();
                // With no PLC the whole read panel is disabled.
                if (_currPlc == null)
                {
                    ExternalAdapterWnd.SetControlEnable(panelRead, false);
                }
                InitColCopyMenuItemAdd();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 初始化功能下拉菜单
        /// </summary>
        private void ResetComboBoxFunType()
        {
            try
            {
                //插入功能列表
                List<AdapterEnum.FunTypes> listFunTypes = new List<AdapterEnum.FunTypes>();
                if (_currPlc == null)
                {
                    listFunTypes = AdapterEnum.DefaultModbusTcpReadFunTypes.ToList();
                }
                else
                {
                    listFunTypes = AdapterEnum.GetAllFunTypes(_currPlc.ProtoType, true);
                }
                // Because of the leading empty entry, function i is at combo index i + 1, e.g. the
                // third function (i = 2) is at index 3.
                int nCountFun = listFunTypes.Count;
                comboBoxFunType.Items.Clear();
                comboBoxFunType.Items.Add(string.Empty);
                for (int i = 0; i < nCountFun; i++)
                {
                    comboBoxFunType.Items.Add(AdapterEnum.TipText(listFunTypes[i]));
                }
                // The empty entry is selected only when there is no PLC; with a PLC the selection
                // is left alone.
                if (comboBoxFunType.Items.Count > 0 && _currPlc == null)
                {
                    comboBoxFunType.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 初始化列复制和列粘贴的子菜单
        /// </summary>
        private void InitColCopyMenuItemAdd()
        {
            try
            {
                // The submenus are cleared before rebuilding, so repeated calls do not add
                // duplicate entries.
                SignalMenuItemColCopy.DropDownItems.Clear();
                SignalMenuItemColPaste.DropDownItems.Clear();
                int nColCount = dataGridViewSignal.ColumnCount;
                for (int i = 0; i < nColCount; i++)
                {
                    DataGridViewColumn col = dataGridViewSignal.Columns[i];
                    // Columns are matched by header text rather than by column object; any column
                    // whose header matches one of these texts gets an entry.
                    bool bNeedMenu = col.HeaderText.Equals(Resource.Name)
                        || col.HeaderText.Equals(colStart.HeaderText)
                        || col.HeaderText.Equals(colLen.HeaderText);
                    if (!bNeedMenu)
                    {
                        continue;
                    }
                    ToolStripMenuItem copyItem = new ToolStripMenuItem();
                    // The item name is the parent menu's name, a dash and the header text; it is
                    // the key the shared click handler uses to find the grid and column in
                    // _dicSubMenu.
                    copyItem.Name = string.Format("{0}-{1}", SignalMenuItemColCopy.Name, col.HeaderText);
                    copyItem.Text = col.HeaderText;
                    copyItem.Click += ColCopyPasteMenuItemAddSub_Click;
                    SignalMenuItemColCopy.DropDownItems.Add(copyItem);
                    // Assigning through the indexer replaces an existing key instead of throwing,
                    // so repeated calls keep one entry per menu item name.
                    _dicSubMenu[copyItem.Name] = new Tuple<DataGridView, int>(dataGridViewSignal, col.Index);

                    ToolStripMenuItem pasteItem = new ToolStripMenuItem();
                    pasteItem.Name = string.Format("{0}-{1}", SignalMenuItemColPaste.Name, col.HeaderText);
                    pasteItem.Text = col.HeaderText;
                    pasteItem.Click += ColCopyPasteMenuItemAddSub_Click;
                    SignalMenuItemColPaste.DropDownItems.Add(pasteItem);
                    _dicSubMenu[pasteItem.Name] = new Tuple<DataGridView, int>(dataGridViewSignal, col.Index);
                }

                // The fixed signal grid only offers the name column for column copy and paste.
                SpcSignalMenuItemColCopy.DropDownItems.Clear();
                SpcSignalMenuItemColPaste.DropDownItems.Clear();
                nColCount = dataGridViewFiexdSingle.ColumnCount;
                for (int i = 0; i < nColCount; i++)
                {
                    DataGridViewColumn col = dataGridViewFiexdSingle.Columns[i];
                    if (!col.HeaderText.Equals(Resource.Name))
                    {
                        continue;
                    }
                    ToolStripMenuItem copyItem = new ToolStripMenuItem();
                    copyItem.Name = string.Format("{0}-{1}", SpcSignalMenuItemColCopy.Name, col.HeaderText);
                    copyItem.Text = col.HeaderText;
                    copyItem.Click += ColCopyPasteMenuItemAddSub_Click;
                    SpcSignalMenuItemColCopy.DropDownItems.Add(copyItem);
                    _dicSubMenu[copyItem.Name] = new Tuple<DataGridView, int>(dataGridViewFiexdSingle, col.Index);

                    ToolStripMenuItem pasteItem = new ToolStripMenuItem();
                    pasteItem.Name = string.Format("{0}-{1}", SpcSignalMenuItemColPaste.Name, col.HeaderText);
                    pasteItem.Text = col.HeaderText;
                    pasteItem.Click += ColCopyPasteMenuItemAddSub_Click;
                    SpcSignalMenuItemColPaste.DropDownItems.Add(pasteItem);
                    _dicSubMenu[pasteItem.Name] = new Tuple<DataGridView, int>(dataGridViewFiexdSingle, col.Index);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
    }

}
