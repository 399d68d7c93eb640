/*
 * Handles the context-menu actions and cell traffic of two grids in the PLC adapter window:
 * dataGridViewSignal, whose rows are AdapterSignal items, and dataGridViewFiexdSingle, whose rows
 * are AdapterSignalBase items and whose menu opens only for a custom-protocol PLC. Menu handlers
 * read the selection through NetCommWnd.GetSelectRow and change the list returned by
 * GetListAdapterSingle or GetListAdapterSingleBase. They then resize or invalidate the grid and
 * raise ValueChangedEvent, plus DeleteElementEvent after deletions. The signal grid keeps no
 * values of its own: CellValueNeeded reads each column from the row's AdapterSignal and
 * CellValuePushed writes edits back. Copy and paste use _listCopyAdapterSingle and
 * _listCopyAdapterSingleBase as separate clipboards. The special parse-type column is edited
 * through a combo box that EditingControlShowing creates and CellEndEdit disposes, with
 * _cellComboBox and _cellEdit linking the two.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using Common;
using Common.Resource;

namespace Steps
{
    public partial class AdapterPlcWnd : Form
    {
        #region Signals

        /// <summary>
        /// Deletes the selected signal rows from both the signal list and the grid after a Yes/No
        /// confirmation, then rebuilds the grid's row count. Nothing happens when the list is empty
        /// or the user declines.
        /// </summary>
        private void SignalMenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                List<AdapterSignal> listAdapterSingle = GetListAdapterSingle();
                if (listAdapterSingle.Count <= 0)
                    return;
                if (MessageBox.Show(Resource.makeSureDelete, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                // Each removal shifts every later index down by one, so the keys must be visited
                // from highest to lowest for each key to still name the row it was read for.
                // Example: deleting rows 1 and 3 must remove 3 first, otherwise the second removal
                // hits what was row 4.
                Dictionary<int, DataGridViewRow> dic = NetCommWnd.GetSelectRow(dataGridViewSignal, false);
                foreach (KeyValuePair<int, DataGridViewRow> dicItem in dic)
                {
                    listAdapterSingle.RemoveAt(dicItem.Key);
                    dataGridViewSignal.Rows.RemoveAt(dicItem.Key);
                }
                // Setting the count to zero and back makes the grid drop its rows and ask
                // CellValueNeeded again for every cell, so the index column renumbers once the gap
                // has closed.
                dataGridViewSignal.RowCount = 0;
                dataGridViewSignal.RowCount = listAdapterSingle.Count;

                // Listeners are notified only when at least one row was selected; confirming with
                // an empty selection changes nothing and raises no event.
                if (dic.Count > 0)
                {
                    ValueChangedEvent?.Invoke();
                    DeleteElementEvent?.Invoke();
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Copies the selected signals into _listCopyAdapterSingle, replacing any earlier copy. The
        /// list and the grid are left untouched and no event fires. With an empty list or no
        /// selection, the previous clipboard stays as it was.
        /// </summary>
        private void SignalMenuItemCopy_Click(object sender, EventArgs e)
        {
            try
            {
                List<AdapterSignal> listAdapterSingle = GetListAdapterSingle();
                if (listAdapterSingle.Count <= 0)
                    return;
                List<int> lstSelectRow = NetCommWnd.GetSelectRow(dataGridViewSignal, true).Keys.ToList();
                if (lstSelectRow.Count <= 0)
                    return;
                _listCopyAdapterSingle = new List<AdapterSignal>();
                foreach (int row in lstSelectRow)
                {
                    // The indices come straight from the grid selection; an index outside the list
                    // throws and is logged, leaving the clipboard filled only up to that row.
                    _listCopyAdapterSingle.Add(listAdapterSingle[row].Clone());
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Pastes over the selection, starting at its first row.
        /// </summary>
        private void SignalMenuItemPaste_Click(object sender, EventArgs e)
        {
            PasteAdapterSingle(dataGridViewSignal);
        }

        /// <summary>
        /// Pastes starting just after the last selected row, so the selected rows themselves keep
        /// their values.
        /// </summary>
        private void SignalMenuItemNextLine_Click(object sender, EventArgs e)
        {
            PasteAdapterSingle(dataGridViewSignal, false);
        }

        /// <summary>
        /// Writes the clipboard into the list shown by the given grid. The start row is the first
        /// selected row when bCurrent is true, the row after the last selected row otherwise, or
        /// row 0 when nothing is selected. Rows already in the list are overwritten and rows past
        /// its end are appended.
        /// </summary>
        public void PasteAdapterSingle(DataGridView dataGridView, bool bCurrent = true)
        {
            try
            {
                // The selection is read before the clipboard check, but an empty or null clipboard
                // returns without changing anything.
                List<int> lstSelectRow = NetCommWnd.GetSelectRow(dataGridView, true).Keys.ToList();
                if (_listCopyAdapterSingle == null || _listCopyAdapterSingle.Count <= 0)
                    return;
                List<AdapterSignal> listAdapterSingle = GetListAdapterSingle();
                int row = 0;
                if (lstSelectRow.Count > 0)
                {
                    if (bCurrent)
                        row = lstSelectRow.First();
                    else
                        row = lstSelectRow.Last() + 1;
                }
                int iCount = _listCopyAdapterSingle.Count;
                // Worked example: three copied signals with rows 2 and 4 selected give row 2 and
                // endIndex 4 when bCurrent is true. When it is false they give row 5 and endIndex
                // 7; on a six-row list that overwrites row 5 and appends rows 6 and 7.
                int endIndex = row + iCount - 1;

                for (int i = row, p = 0; i <= endIndex; i++, p++)
                {
                    // Appending stays aligned with i only while row is not past the list's end. A
                    // start taken from a selected grid row, plus one at most, meets this as long
                    // as the grid's row count matches the list.
                    if (listAdapterSingle.Count > i)
                    {
                        // Each clipboard entry is passed through Clone instead of being inserted
                        // itself, so the objects kept in _listCopyAdapterSingle are never placed
                        // in the signal list and can be pasted again.
                        listAdapterSingle[i] = _listCopyAdapterSingle[p].Clone();
                    }
                    else
                    {
                        listAdapterSingle.Add(_listCopyAdapterSingle[p].Clone());
                    }
                }

                // The row count must cover the appended rows before endIndex is used to pick the
                // current cell; choosing the cell first would index a row the grid does not have
                // yet.
                dataGridView.RowCount = listAdapterSingle.Count;
                dataGridView.CurrentCell = dataGridView.Rows[endIndex].Cells[0];
                // Selects every pasted row, so a following copy or paste works on the block just
                // written.
                for (int i = row; i <= endIndex; i++)
                {
                    dataGridView.Rows[i].Selected = true;
                }
                // ValueChangedEvent fires once per paste, even when the pasted values equal the
                // ones they replaced.
                ValueChangedEvent?.Invoke();
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Sets every selected signal to big-endian. changed becomes true only when some row was
        /// not already big-endian, so choosing the current setting again raises no event and skips
        /// the repaint.
        /// </summary>
        private void MenuItemBig_Click(object sender, EventArgs e)
        {
            try
            {
                List<AdapterSignal> listAdapterSingle = GetListAdapterSingle();
                Dictionary<int, DataGridViewRow> dic = NetCommWnd.GetSelectRow(dataGridViewSignal, true);
                bool changed = false;
                foreach (KeyValuePair<int, DataGridViewRow> dicItem in dic)
                {
                    // Selected indices beyond the list are skipped, such as a grid row with no
                    // signal behind it.
                    if (listAdapterSingle.Count > dicItem.Key)
                    {
                        AdapterSignal item = listAdapterSingle[dicItem.Key];
                        if (item.EndianType != AdapterEnum.EndianTypes.BigEndian)
                            changed = true;
                        item.EndianType = AdapterEnum.EndianTypes.BigEndian;
                    }
                }
                if (changed)
                {
                    ValueChangedEvent?.Invoke();
                    // Only the byte-order column is repainted; its cells are read again through
                    // CellValueNeeded, which shows AdapterEnum.Text of the new value.
                    dataGridViewSignal.InvalidateColumn(colOrder.Index);
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Counterpart of MenuItemBig_Click for little-endian, with the same change detection
        /// deciding whether ValueChangedEvent fires and the byte-order column repaints.
        /// </summary>
        private void MenuItemLittle_Click(object sender, EventArgs e)
        {
            try
            {
                List<AdapterSignal> listAdapterSingle = GetListAdapterSingle();
                Dictionary<int, DataGridViewRow> dic = NetCommWnd.GetSelectRow(dataGridViewSignal, true);
                bool changed = false;
                foreach (KeyValuePair<int, DataGridViewRow> dicItem in dic)
                {
                    if (listAdapterSingle.Count > dicItem.Key)
                    {
                        AdapterSignal item = listAdapterSingle[dicItem.Key];
                        if (item.EndianType != AdapterEnum.EndianTypes.LittleEndian)
                            changed = true;
                        item.EndianType = AdapterEnum.EndianTypes.LittleEndian;
                    }
                }
                if (changed)
                {
                    ValueChangedEvent?.Invoke();
                    dataGridViewSignal.InvalidateColumn(colOrder.Index);
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Marks the selected signals as signed. Only a row that was unsigned counts as a change,
        /// and only the signed column is repainted.
        /// </summary>
        private void MenuItemSigned_Click(object sender, EventArgs e)
        {
            try
            {
                List<AdapterSignal> listAdapterSingle = GetListAdapterSingle();
                Dictionary<int, DataGridViewRow> dic = NetCommWnd.GetSelectRow(dataGridViewSignal, true);
                bool changed = false;
                foreach (KeyValuePair<int, DataGridViewRow> dicItem in dic)
                {
                    if (listAdapterSingle.Count > dicItem.Key)
                    {
                        AdapterSignal item = listAdapterSingle[dicItem.Key];
                        if (!item.SignedFlag)
                            changed = true;
                        item.SignedFlag = true;
                    }
                }
                if (changed)
                {
                    ValueChangedEvent?.Invoke();
                    dataGridViewSignal.InvalidateColumn(colSigned.Index);
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Marks the selected signals as unsigned, with the same change detection as
        /// MenuItemSigned_Click.
        /// </summary>
        private void MenuItemUnsigned_Click(object sender, EventArgs e)
        {
            try
            {
                List<AdapterSignal> listAdapterSingle = GetListAdapterSingle();
                Dictionary<int, DataGridViewRow> dic = NetCommWnd.GetSelectRow(dataGridViewSignal, true);
                bool changed = false;
                foreach (KeyValuePair<int, DataGridViewRow> dicItem in dic)
                {
                    if (listAdapterSingle.Count > dicItem.Key)
                    {
                        AdapterSignal item = listAdapterSingle[dicItem.Key];
                        if (item.SignedFlag)
                            changed = true;
                        item.SignedFlag = false;
                    }
                }
                if (changed)
                {
                    ValueChangedEvent?.Invoke();
                    dataGridViewSignal.InvalidateColumn(colSigned.Index);
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Sets IsHidden on each selected signal, reading the item through an AdapterSignalBase
        /// variable. The hidden column repaints only when some row actually changed.
        /// </summary>
        private void SignalMenuItemYes_Click(object sender, EventArgs e)
        {
            try
            {
                List<AdapterSignal> listAdapterSingle = GetListAdapterSingle();
                Dictionary<int, DataGridViewRow> dic = NetCommWnd.GetSelectRow(dataGridViewSignal, true);
                bool changed = false;
                foreach (KeyValuePair<int, DataGridViewRow> dicItem in dic)
                {
                    if (listAdapterSingle.Count > dicItem.Key)
                    {
                        AdapterSignalBase item = listAdapterSingle[dicItem.Key];
                        if (!item.IsHidden)
                            changed = true;
                        item.IsHidden = true;
                    }
                }
                if (changed)
                {
                    ValueChangedEvent?.Invoke();
                    dataGridViewSignal.InvalidateColumn(colHidden.Index);
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Clears IsHidden on each selected signal; a change is counted only for rows that were
        /// hidden.
        /// </summary>
        private void SiganlMenuItemNo_Click(object sender, EventArgs e)
        {
            try
            {
                List<AdapterSignal> listAdapterSingle = GetListAdapterSingle();
                Dictionary<int, DataGridViewRow> dic = NetCommWnd.GetSelectRow(dataGridViewSignal, true);
                bool changed = false;
                foreach (KeyValuePair<int, DataGridViewRow> dicItem in dic)
                {
                    if (listAdapterSingle.Count > dicItem.Key)
                    {
                        AdapterSignalBase item = listAdapterSingle[dicItem.Key];
                        if (item.IsHidden)
                            changed = true;
                        item.IsHidden = false;
                    }
                }
                if (changed)
                {
                    ValueChangedEvent?.Invoke();
                    dataGridViewSignal.InvalidateColumn(colHidden.Index);
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        #endregion

        #region Signal

        /// <summary>
        /// Empties the signal list and the signal clipboard, sets the grid to zero rows and raises
        /// both events. When the list is already empty it returns without raising anything.
        /// </summary>
        private void SignalMenuItemClear_Click(object sender, EventArgs e)
        {
            try
            {
                List<AdapterSignal> listAdapterSingle = GetListAdapterSingle();
                if (listAdapterSingle.Count <= 0)
                    return;
                // ValueChangedEvent is raised before the list is cleared, so its listeners run
                // while the old signals are still present; DeleteElementEvent follows after they
                // are gone.
                ValueChangedEvent?.Invoke();
                listAdapterSingle.Clear();
                // Clearing the clipboard here means a paste after Clear has nothing to insert
                // until something is copied again.
                _listCopyAdapterSingle.Clear();
                dataGridViewSignal.RowCount = 0;
                DeleteElementEvent?.Invoke();
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        private void dataGridViewSignal_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Notifies listeners of an edited cell; while _isLoading is true, changes raise neither
        /// event.
        /// </summary>
        private void dataGridViewSignal_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (_isLoading)
                    return;
                ValueChangedEvent?.Invoke();
                ElementChangedEvent?.Invoke();
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }
        /// <summary>
        /// Supplies each cell of the signal grid from the AdapterSignal at the same row. Every
        /// repaint, including those caused by InvalidateColumn and InvalidateCell calls elsewhere
        /// in this file, reads its values through here.
        /// </summary>
        private void dataGridViewSignal_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if ((e.RowIndex < 0) || (e.ColumnIndex < 0))
                    return;
                // The fill column has no property behind it and stays blank.
                if (e.ColumnIndex == colFill.Index)
                    return;
                if (_currPlc == null)
                    return;

                // A custom-protocol PLC needs _currCustomMsg and any other protocol needs
                // _currSpecifyMsg before GetListAdapterSingle is read; without the matching
                // message the cells stay empty.
                if ((_currPlc.ProtoType == AdapterEnum.ProtoTypes.Custom && _currCustomMsg == null) || (_currPlc.ProtoType != AdapterEnum.ProtoTypes.Custom && _currSpecifyMsg == null))
                    return;
                List<AdapterSignal> listAdapterSingle = GetListAdapterSingle();
                // Row indices past the list's end get no value instead of throwing.
                if (e.RowIndex >= listAdapterSingle.Count)
                    return;
                AdapterSignal item = listAdapterSingle[e.RowIndex];

                if (e.ColumnIndex == colIndex.Index)
                {
                    // The index column is derived rather than stored: it shows the one-based
                    // position, so grid row 0 reads "1" and the numbers shift whenever rows are
                    // inserted or deleted above.
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else if (e.ColumnIndex == colName.Index)
                {
                    e.Value = item.Name;
                }
                else if (e.ColumnIndex == colLevelIndex.Index)
                {
                    e.Value = item.LevelIndex;
                }
                else if (e.ColumnIndex == colStart.Index)
                {
                    e.Value = item.StartBit;
                }
                else if (e.ColumnIndex == colLen.Index)
                {
                    e.Value = item.BitLen;
                }
                else if (e.ColumnIndex == colOrder.Index)
                {
                    // Enum properties are shown as AdapterEnum.Text and turned back by the
                    // matching AdapterEnum.Get method in CellValuePushed. The displayed strings
                    // therefore have to be ones those methods accept.
                    e.Value = AdapterEnum.Text(item.EndianType);
                }
                else if (e.ColumnIndex == colDataFormat.Index)
                {
                    e.Value = AdapterEnum.Text(item.DataType);
                }
                else if (e.ColumnIndex == colFactor.Index)
                {
                    e.Value = item.Factor;
                }
                else if (e.ColumnIndex == colOffset.Index)
                {
                    e.Value = item.Offset;
                }
                else if (e.ColumnIndex == colUnit.Index)
                {
                    e.Value = item.Unit;
                }
                else if (e.ColumnIndex == colSigned.Index)
                {
                    // Signed and hidden flags are shown as text from the item and written back
                    // through SetSignedFlag and SetIsHidden, so both directions use the item's own
                    // text forms.
                    e.Value = item.GetSignedText();
                }
                else if (e.ColumnIndex == colHidden.Index)
                {
                    e.Value = item.GetIsHiddenText();
                }
                else if (e.ColumnIndex == colMin.Index)
                {
                    e.Value = item.Min;
                }
                else if (e.ColumnIndex == colMax.Index)
                {
                    e.Value = item.Max;
                }
                else if (e.ColumnIndex == colSpecifyParseType.Index)
                {
                    e.Value = AdapterEnum.Text(item.SpecifyParseType);
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Stores an edited cell value back into the AdapterSignal at that row, choosing the
        /// property by column. The guards match CellValueNeeded, and the index column is ignored as
        /// well because it has no stored value.
        /// </summary>
        private void dataGridViewSignal_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if ((e.RowIndex < 0) || (e.ColumnIndex < 0))
                    return;
                if (e.ColumnIndex == colIndex.Index)
                    return;
                if (e.ColumnIndex == colFill.Index)
                    return;
                if (_currPlc == null)
                    return;

                if ((_currPlc.ProtoType == AdapterEnum.ProtoTypes.Custom && _currCustomMsg == null) || (_currPlc.ProtoType != AdapterEnum.ProtoTypes.Custom && _currSpecifyMsg == null))
                    return;
                List<AdapterSignal> listAdapterSingle = GetListAdapterSingle();
                if (e.RowIndex >= listAdapterSingle.Count)
                    return;
                // A null cell value is stored as an empty string; every property below is written
                // from this text.
                string strValue = string.Empty;
                if (e.Value != null)
                    strValue = e.Value.ToString();
                AdapterSignal item = listAdapterSingle[e.RowIndex];
                if (e.ColumnIndex == colName.Index)
                {
                    item.Name = strValue;
                }
                else if (e.ColumnIndex == colLevelIndex.Index)
                {
                    item.LevelIndex = strValue;
                }
                else if (e.ColumnIndex == colStart.Index)
                {
                    item.StartBit = strValue;
                }
                else if (e.ColumnIndex == colLen.Index)
                {
                    // The special parse types allowed for a signal depend on its bit count, so a
                    // new bit length can make the current parse type invalid.
                    item.BitLen = strValue;
                    int iBit;
                    // Text that does not parse leaves iBit at 0, so a non-numeric length is looked
                    // up as zero bits.
                    int.TryParse(strValue, out iBit);
                    List<string> names = AdapterEnum.GetSpecialEndianTypes(iBit);
                    // When no special parse type fits the new length, a set value is reset to
                    // None. When some fit but the current value's text is not among them, it is
                    // reset as well. In both cases only this row's parse-type cell is repainted.
                    if (names.Count <= 0)
                    {
                        if (item.SpecifyParseType != AdapterEnum.SpecialEndianTypes.None)
                        {
                            item.SpecifyParseType = AdapterEnum.SpecialEndianTypes.None;
                            dataGridViewSignal.InvalidateCell(colSpecifyParseType.Index, e.RowIndex);
                        }
                    }
                    else if (!names.Contains(AdapterEnum.Text(item.SpecifyParseType)))
                    {
                        item.SpecifyParseType = AdapterEnum.SpecialEndianTypes.None;
                        dataGridViewSignal.InvalidateCell(colSpecifyParseType.Index, e.RowIndex);
                    }
                }
                else if (e.ColumnIndex == colOrder.Index)
                {
                    item.EndianType = AdapterEnum.GetEndianTypes(strValue);
                }
                else if (e.ColumnIndex == colDataFormat.Index)
                {
                    item.DataType = AdapterEnum.GetDataTypes(strValue);
                }
                else if (e.ColumnIndex == colFactor.Index)
                {
                    item.Factor = strValue;
                }
                else if (e.ColumnIndex == colOffset.Index)
                {
                    item.Offset = strValue;
                }
                else if (e.ColumnIndex == colUnit.Index)
                {
                    item.Unit = strValue;
                }
                else if (e.ColumnIndex == colSigned.Index)
                {
                    item.SetSignedFlag(strValue);
                }
                else if (e.ColumnIndex == colHidden.Index)
                {
                    item.SetIsHidden(strValue);
                }
                else if (e.ColumnIndex == colMin.Index)
                {
                    item.Min = strValue;
                }
                else if (e.ColumnIndex == colMax.Index)
                {
                    item.Max = strValue;
                }
                else if (e.ColumnIndex == colSpecifyParseType.Index)
                {
                    // The combo box from dataGridViewSignal_EditingControlShowing writes its text
                    // into this column, so its choice arrives here and is mapped back with
                    // AdapterEnum.GetSpecialEndianTypes.
                    item.SpecifyParseType = AdapterEnum.GetSpecialEndianTypes(strValue);
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Replaces the grid's editor for the special parse-type column with a drop-down list whose
        /// choices depend on the row's bit length. Every other column keeps its normal editor.
        /// </summary>
        private void dataGridViewSignal_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                if (!(sender is DataGridView))
                    return;
                DataGridView view = sender as DataGridView;
                DataGridViewCell cell = view.CurrentCell;
                if (cell == null)
                    return;
                int iRow = cell.RowIndex;
                if (cell.ColumnIndex != colSpecifyParseType.Index)
                {
                    return;
                }
                string strValue = string.Empty;
                if (cell.Value != null)
                    strValue = cell.Value.ToString();
                // A new ComboBox is made each time editing starts in this column.
                // dataGridViewSignal_CellEndEdit detaches its handlers, disposes it and clears the
                // reference.
                _cellComboBox = new ComboBox();
                _cellComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                _cellComboBox.FlatStyle = FlatStyle.Flat;
                _cellComboBox.Dock = DockStyle.Fill;
                // Both handlers copy the combo text into _cellEdit.Value, which in a grid filled
                // through CellValueNeeded raises CellValuePushed and updates the signal
                // immediately, without waiting for editing to end.
                _cellComboBox.TextChanged += CellComboBox_TextChanged;
                _cellComboBox.SelectedIndexChanged += CellComboBox_SelectedIndexChanged;

                string bitLen = string.Empty;
                List<AdapterSignal> listAdapterSingle = GetListAdapterSingle();
                if (listAdapterSingle.Count > iRow)
                {
                    bitLen = listAdapterSingle[iRow].BitLen;
                }

                // _cellEdit is set before Text is assigned below, so a TextChanged raised by that
                // assignment already writes back into this cell.
                _cellEdit = cell;
                _cellComboBox.Items.Clear();

                int iBit;
                // BitLen is held as text; an empty or unparsable value, or a missing row that
                // leaves bitLen empty, gives 0 bits for the option lookup.
                int.TryParse(bitLen, out iBit);
                List<string> names = AdapterEnum.GetSpecialEndianTypes(iBit);
                for (int i = 0, count = names.Count; i < count; i++)
                {
                    _cellComboBox.Items.Add(names[i]);
                }

                // A stored value that is not offered for the current bit length is shown as empty
                // rather than selected.
                if (!names.Contains(strValue))
                {
                    _cellComboBox.Text = string.Empty;
                }
                else
                {
                    _cellComboBox.Text = strValue;
                }
                // Clearing the editing panel removes whatever it held, including the grid's own
                // editing control, so the combo box is the only control shown in the cell while
                // editing.
                view.EditingPanel.Controls.Clear();
                view.EditingPanel.Controls.Add(_cellComboBox);
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Choosing an item and changing the text both copy the combo text into the cell being
        /// edited. Once CellEndEdit has set _cellEdit to null, a late event changes nothing.
        /// </summary>
        private void CellComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBox combobox = (ComboBox)sender;
                if (_cellEdit != null)
                    _cellEdit.Value = combobox.Text;
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        private void CellComboBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBox combobox = (ComboBox)sender;
                if (_cellEdit != null)
                    _cellEdit.Value = combobox.Text;
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Tears down the combo box created for the parse-type column. Ending an edit in any other
        /// column finds _cellComboBox null and does nothing.
        /// </summary>
        private void dataGridViewSignal_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (!(sender is DataGridView))
                    return;
                DataGridView view = sender as DataGridView;

                if (_cellComboBox != null)
                {
                    // The handlers are detached before Dispose, and _cellEdit is cleared
                    // alongside, so no later combo event can reach the cell that was being edited.
                    _cellComboBox.TextChanged -= CellComboBox_TextChanged;
                    _cellComboBox.SelectedIndexChanged -= CellComboBox_SelectedIndexChanged;
                    _cellComboBox.Dispose();
                    _cellComboBox = null;
                    _cellEdit = null;
                    if (view.EditingPanel != null)
                    {
                        view.EditingPanel.Controls.Clear();
                    }
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        private void dataGridViewSignal_Validating(object sender, CancelEventArgs e)
        {
        }
        private void dataGridViewSignal_Scroll(object sender, ScrollEventArgs e)
        {
        }


        private void dataGridViewSignal_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
        #endregion

        #region Signal Base
        /// <summary>
        /// Decides whether the base-signal grid's context menu may open and which items it enables.
        /// The menu is cancelled when editing is off, when the PLC is not on the custom protocol or
        /// has no custom message, or when the pointer is over the column header.
        /// </summary>
        private void MenuStripSpcSignal_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    e.Cancel = true;
                    return;
                }
                if (_currPlc == null || _currPlc.ProtoType != AdapterEnum.ProtoTypes.Custom ||
                    _currCustomMsg == null)
                {
                    e.Cancel = true;
                    return;
                }
                // Control.MousePosition is in screen coordinates; after conversion to grid client
                // coordinates, a Y below the header height means the click hit the header.
                // Example: Y 12 with a 23-pixel header cancels the menu.
                if (dataGridViewFiexdSingle.PointToClient(Control.MousePosition).Y <
                    dataGridViewFiexdSingle.ColumnHeadersHeight)
                {
                    e.Cancel = true;
                    return;
                }
                // Delete, Clear and Hidden are disabled while the custom message's special package
                // holds no base signals, since they would have nothing to act on.
                if (_currCustomMsg.SpecialPackage.ListSignalBase.Count == 0)
                {
                    SpcSignalMenuItemDelete.Enabled = false;
                    SpcSignalMenuItemClear.Enabled = false;
                    SpcSignalMenuItemHidden.Enabled = false;
                }
                else
                {
                    SpcSignalMenuItemDelete.Enabled = true;
                    SpcSignalMenuItemClear.Enabled = true;
                    SpcSignalMenuItemHidden.Enabled = true;
                }
                // Paste also depends on Rs485Edit.GetPasteEnabled for this grid, while NextLine
                // only needs a non-empty clipboard.
                if (_listCopyAdapterSingleBase == null || _listCopyAdapterSingleBase.Count <= 0)
                {
                    SpcSignalMenuItemPaste.Enabled = false;
                    SpcSignalMenuItemNextLine.Enabled = false;
                }
                else
                {
                    SpcSignalMenuItemPaste.Enabled = Rs485Edit.GetPasteEnabled(dataGridViewFiexdSingle);
                    SpcSignalMenuItemNextLine.Enabled = true;
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Inserts an empty AdapterSignalBase just below the current row and makes it current.
        /// Example: with row 3 current, the new item goes to index 4; with an empty list it goes to
        /// 0 whatever cell is current.
        /// </summary>
        private void SpcSignalMenuItemInsertDown_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a current cell, iRow stays 0, so on a non-empty list the new row lands
                // at index 1, below the first row.
                int iRow = 0;
                if (dataGridViewFiexdSingle != null && dataGridViewFiexdSingle.CurrentCell != null)
                {
                    iRow = dataGridViewFiexdSingle.CurrentCell.RowIndex;
                }
                List<AdapterSignalBase> listAdapterSingle = GetListAdapterSingleBase();
                if (listAdapterSingle.Count == 0)
                {
                    iRow = 0;
                }
                else
                {
                    iRow += 1;
                }
                listAdapterSingle.Insert(iRow, new AdapterSignalBase());
                // The row count must grow before the new row can be made the current cell.
                dataGridViewFiexdSingle.RowCount = listAdapterSingle.Count;
                dataGridViewFiexdSingle.CurrentCell = dataGridViewFiexdSingle.Rows[iRow].Cells[0];
                ValueChangedEvent?.Invoke();
                return;
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Inserts an empty AdapterSignalBase at the current row's index, pushing that row and
        /// every row below it down by one. With no current cell the new row goes to the top.
        /// </summary>
        private void SpcSignalMenuItemInsertUp_Click(object sender, EventArgs e)
        {
            try
            {
                int iRow = 0;
                if (dataGridViewFiexdSingle != null && dataGridViewFiexdSingle.CurrentCell != null)
                {
                    iRow = dataGridViewFiexdSingle.CurrentCell.RowIndex;
                }
                List<AdapterSignalBase> listAdapterSingle = GetListAdapterSingleBase();
                // List.Insert accepts indices from 0 up to Count, which this check enforces.
                // Outside that range nothing is inserted, yet ValueChangedEvent below still fires.
                if (listAdapterSingle.Count >= iRow)
                {
                    listAdapterSingle.Insert(iRow, new AdapterSignalBase());
                    dataGridViewFiexdSingle.RowCount = listAdapterSingle.Count;
                    dataGridViewFiexdSingle.CurrentCell = dataGridViewFiexdSingle.Rows[iRow].Cells[0];
                }
                ValueChangedEvent?.Invoke();
                return;
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Deletes the selected base signals after confirmation. The keys must be visited from
        /// highest to lowest, and the row count is reset, just as in SignalMenuItemDelete_Click.
        /// </summary>
        private void SpcSignalMenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                List<AdapterSignalBase> listAdapterSingle = GetListAdapterSingleBase();
                if (listAdapterSingle.Count <= 0)
                    return;
                if (MessageBox.Show(Resource.makeSureDelete, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                Dictionary<int, DataGridViewRow> dic = NetCommWnd.GetSelectRow(dataGridViewFiexdSingle, false);
                foreach (KeyValuePair<int, DataGridViewRow> dicItem in dic)
                {
                    listAdapterSingle.RemoveAt(dicItem.Key);
                    dataGridViewFiexdSingle.Rows.RemoveAt(dicItem.Key);
                }
                dataGridViewFiexdSingle.RowCount = 0;
                dataGridViewFiexdSingle.RowCount = listAdapterSingle.Count;
                if (dic.Count > 0)
                {
                    ValueChangedEvent?.Invoke();
                    DeleteElementEvent?.Invoke();
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Copies the selected base signals into _listCopyAdapterSingleBase, replacing any earlier
        /// copy. This clipboard is separate from the signal grid's, so a copy made in one grid
        /// cannot be pasted into the other.
        /// </summary>
        private void SpcSignalMenuItemCopy_Click(object sender, EventArgs e)
        {
            try
            {
                List<AdapterSignalBase> listAdapterSingle = GetListAdapterSingleBase();
                if (listAdapterSingle.Count <= 0)
                    return;
                List<int> lstSelectRow = NetCommWnd.GetSelectRow(dataGridViewFiexdSingle, true).Keys.ToList();
                if (lstSelectRow.Count <= 0)
                    return;
                _listCopyAdapterSingleBase = new List<AdapterSignalBase>();
                foreach (int row in lstSelectRow)
                {
                    _listCopyAdapterSingleBase.Add(listAdapterSingle[row].Clone());
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        private void SpcSignalMenuItemPaste_Click(object sender, EventArgs e)
        {
            PasteAdapterSingleBase(dataGridViewFiexdSingle);
        }

        private void SpcSignalMenuItemNextLine_Click(object sender, EventArgs e)
        {
            PasteAdapterSingleBase(dataGridViewFiexdSingle, false);
        }

        /// <summary>
        /// Uses the same placement rules as PasteAdapterSingle, but on the base-signal list and its
        /// own clipboard. It starts at the first selected row, after the last selected row when
        /// bCurrent is false, or at 0 with no selection. Existing rows are overwritten and the rest
        /// are appended.
        /// </summary>
        public void PasteAdapterSingleBase(DataGridView dataGridView, bool bCurrent = true)
        {
            try
            {
                List<int> lstSelectRow = NetCommWnd.GetSelectRow(dataGridView, true).Keys.ToList();
                if (_listCopyAdapterSingleBase == null || _listCopyAdapterSingleBase.Count <= 0)
                    return;
                List<AdapterSignalBase> listAdapterSingle = GetListAdapterSingleBase();
                int row = 0;
                if (lstSelectRow.Count > 0)
                {
                    if (bCurrent)
                        row = lstSelectRow.First();
                    else
                        row = lstSelectRow.Last() + 1;
                }
                int iCount = _listCopyAdapterSingleBase.Count;
                // Example: two copied items with row 0 selected and bCurrent false give row 1 and
                // endIndex 2. On a two-row list, row 1 is overwritten and row 2 is appended,
                // leaving three rows.
                int endIndex = row + iCount - 1;

                for (int i = row, p = 0; i <= endIndex; i++, p++)
                {
                    if (listAdapterSingle.Count > i)
                    {
                        listAdapterSingle[i] = _listCopyAdapterSingleBase[p].Clone();
                    }
                    else
                    {
                        listAdapterSingle.Add(_listCopyAdapterSingleBase[p].Clone());
                    }
                }

                dataGridView.RowCount = listAdapterSingle.Count;
                dataGridView.CurrentCell = dataGridView.Rows[endIndex].Cells[0];
                for (int i = row; i <= endIndex; i++)
                {
                    dataGridView.Rows[i].Selected = true;
                }
                ValueChangedEvent?.Invoke();
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Sets IsHidden on the selected base signals and repaints the hidden column only if some
        /// row changed. An empty list returns before the selection is read.
        /// </summary>
        private void SpcSignalMenuItemYes_Click(object sender, EventArgs e)
        {
            try
            {
                List<AdapterSignalBase> listAdapterSingle = GetListAdapterSingleBase();
                if (listAdapterSingle.Count <= 0)
                    return;

                // The selection is read with false here, unlike the signal grid's hidden handlers.
                // The key order does not matter, since each row's flag is set on its own.
                Dictionary<int, DataGridViewRow> dic = NetCommWnd.GetSelectRow(dataGridViewFiexdSingle, false);
                bool changed = false;
                foreach (KeyValuePair<int, DataGridViewRow> dicItem in dic)
                {
                    if (listAdapterSingle.Count > dicItem.Key)
                    {
                        AdapterSignalBase item = listAdapterSingle[dicItem.Key];
                        if (!item.IsHidden)
                            changed = true;
                        item.IsHidden = true;
                    }
                }
                if (changed)
                {
                    ValueChangedEvent?.Invoke();
                    dataGridViewFiexdSingle.InvalidateColumn(colSpcHidden.Index);
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Clears IsHidden on the selected base signals, counting a change only for rows that were
        /// hidden.
        /// </summary>
        private void SpcSignalMenuItemNo_Click(object sender, EventArgs e)
        {
            try
            {
                List<AdapterSignalBase> listAdapterSingle = GetListAdapterSingleBase();
                if (listAdapterSingle.Count <= 0)
                    return;

                Dictionary<int, DataGridViewRow> dic = NetCommWnd.GetSelectRow(dataGridViewFiexdSingle, false);
                bool changed = false;
                foreach (KeyValuePair<int, DataGridViewRow> dicItem in dic)
                {
                    if (listAdapterSingle.Count > dicItem.Key)
                    {
                        AdapterSignalBase item = listAdapterSingle[dicItem.Key];
                        if (item.IsHidden)
                            changed = true;
                        item.IsHidden = false;
                    }
                }
                if (changed)
                {
                    ValueChangedEvent?.Invoke();
                    dataGridViewFiexdSingle.InvalidateColumn(colSpcHidden.Index);
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }
        #endregion
    }
}
