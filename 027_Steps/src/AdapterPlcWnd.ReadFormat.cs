/*
 * Lets the user edit the PhLrc custom-message read settings on this form and lays out the panel
 * for the chosen data content format. Two virtual-mode grids read and write lists fetched through
 * GetListAdapterSingleBase and GetListSpecialStrValidate, with row index mapped one-to-one to list
 * index; CellValueNeeded fills cells from those lists and CellValuePushed writes edits back.
 * Context-menu handlers insert, delete, copy, paste and clear entries; _listCopySpecialStrValidate
 * and _listCopyAdapterSingleBase act as in-form copy buffers. Edits raise ValueChangedEvent, and
 * _isLoading suppresses that while the form is being filled. GetInitControlPointSize must run
 * before RefreshPlcReadCustomMsgSpecial, because the layout code reads the stored sizes back by
 * control name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Common;
using Common.Resource;
using EquipProtoType = Common.AdapterEnum.ProtoTypes;
using CommonCtrl;
using CommonMySql;
using NWControl;

namespace Steps
{
    public partial class AdapterPlcWnd : Form
    {
        #region SpecifyLrc
        /// <summary>
        /// Empties the fixed-signal list and its copy buffer together, so Paste has nothing left to
        /// paste afterwards.
        /// </summary>
        private void SpcSignalMenuItemClear_Click(object sender, EventArgs e)
        {
            try
            {
                List<AdapterSignalBase> listSpcSignal = GetListAdapterSingleBase();
                // An empty list returns before any event is raised, so clearing nothing does not
                // mark the form as changed.
                if (listSpcSignal.Count <= 0)
                {
                    return;
                }

                // ValueChangedEvent is raised before the list is cleared, while the removed
                // entries still exist.
                ValueChangedEvent?.Invoke();

                listSpcSignal.Clear();
                _listCopyAdapterSingleBase.Clear();

                // In virtual mode the grid holds no data of its own, so setting RowCount to zero
                // is what removes the rows from view.
                dataGridViewFiexdSingle.RowCount = 0;

                DeleteElementEvent?.Invoke();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
       
        private void dataGridViewFiexdSingle_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // While the form is loading, cell changes come from filling the grid rather than
                // from the user, so no change events are raised.
                if (_isLoading)
                {
                    return;
                }

                ValueChangedEvent?.Invoke();

                ElementChangedEvent?.Invoke();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Virtual-mode callback that supplies each fixed-signal cell from the list entry at the
        /// same row index.
        /// </summary>
        private void dataGridViewFiexdSingle_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Header cells (negative index) and the filler column carry no data and keep an
                // empty value.
                if ((e.RowIndex < 0) || (e.ColumnIndex < 0)
                    || (e.ColumnIndex == colSpcSigFill.Index))
                {
                    return;
                }
                if (_currPlc == null)
                {
                    return;
                }
                // The list only exists for a PhLrc protocol with a current custom message, so in
                // any other state the cell stays blank.
                if ((_currPlc.ProtoType != EquipProtoType.PhLrc)
                    || (_currCustomMsg == null))
                {
                    return;
                }

                List<AdapterSignalBase> listSpcSignal = GetListAdapterSingleBase();
                // The grid can ask for a row the list no longer has, for example during a RowCount
                // change, and such a row is skipped instead of throwing.
                if (e.RowIndex >= listSpcSignal.Count)
                {
                    return;
                }

                AdapterSignalBase spcSignal = listSpcSignal[e.RowIndex];
                if (e.ColumnIndex == colSpcSigIndex.Index)
                {
                    // The index column is not stored and shows a 1-based position, so row 0
                    // displays "1".
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else if (e.ColumnIndex == colSpcSigName.Index)
                {
                    e.Value = spcSignal.Name;
                }
                else if (e.ColumnIndex == colSpcSigLevel.Index)
                {
                    e.Value = spcSignal.LevelIndex;
                }
                else if (e.ColumnIndex == colSpcSigFactor.Index)
                {
                    e.Value = spcSignal.Factor;
                }
                else if (e.ColumnIndex == colSpcSigOffset.Index)
                {
                    e.Value = spcSignal.Offset;
                }
                else if (e.ColumnIndex == colSpcSigDataType.Index)
                {
                    // DataType is stored as an enum and shown as its display text, and
                    // CellValuePushed parses that text back with AdapterEnum.GetDataTypes.
                    e.Value = AdapterEnum.Text(spcSignal.DataType);
                }
                else if (e.ColumnIndex == colSpcSigUnit.Index)
                {
                    e.Value = spcSignal.Unit;
                }
                else if (e.ColumnIndex == colSpcHidden.Index)
                {
                    // The hidden flag is shown as text from GetIsHiddenText and written back
                    // through SetIsHidden, so both sides must agree on the text format.
                    e.Value = spcSignal.GetIsHiddenText();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Virtual-mode callback that writes an edited cell back into the matching list entry.
        /// </summary>
        private void dataGridViewFiexdSingle_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if ((e.RowIndex < 0) || (e.ColumnIndex < 0))
                {
                    return;
                }
                // Index and filler columns are derived or empty, so edits to them are ignored.
                if ((e.ColumnIndex == colSpcSigIndex.Index) 
                    || (e.ColumnIndex == colSpcSigFill.Index))
                {
                    return;
                }
                if (_currPlc == null)
                {
                    return;
                }
                if ((_currPlc.ProtoType != EquipProtoType.PhLrc)
                    || (_currCustomMsg == null))
                {
                    return;
                }

                List<AdapterSignalBase> listSpcSignal = GetListAdapterSingleBase();
                if (e.RowIndex >= listSpcSignal.Count)
                {
                    return;
                }

                string val = string.Empty;
                // A null cell value, such as a cleared cell, is stored as an empty string rather
                // than null.
                if (e.Value != null)
                {
                    val = e.Value.ToString();
                }

                AdapterSignalBase spcSignal = listSpcSignal[e.RowIndex];
                if (e.ColumnIndex == colSpcSigName.Index)
                {
                    spcSignal.Name = val;
                }
                else if (e.ColumnIndex == colSpcSigLevel.Index)
                {
                    spcSignal.LevelIndex = val;
                }
                else if (e.ColumnIndex == colSpcSigDataType.Index)
                {
                    spcSignal.DataType = AdapterEnum.GetDataTypes(val);
                }
                else if (e.ColumnIndex == colSpcSigFactor.Index)
                {
                    spcSignal.Factor = val;
                }
                else if (e.ColumnIndex == colSpcSigOffset.Index)
                {
                    spcSignal.Offset = val;
                }
                else if (e.ColumnIndex == colSpcSigUnit.Index)
                {
                    spcSignal.Unit = val;
                }
                else if (e.ColumnIndex == colSpcHidden.Index)
                {
                    spcSignal.SetIsHidden(val);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewFiexdSingle_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void dataGridViewFiexdSingle_Validating(object sender, CancelEventArgs e)
        {

        }

        private void dataGridViewFiexdSingle_Scroll(object sender, ScrollEventArgs e)
        {
        }
        #endregion SpecifyLrc

        #region SpecialStrValidate

        /// <summary>
        /// Decides whether the string-validation context menu opens and which of its items are
        /// enabled.
        /// </summary>
        private void MenuStripSpcValidate_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // Editing is blocked unless edits are enabled and a PhLrc custom message is
                // selected; cancelling stops the menu from showing at all.
                if (!_enableEdit || _currPlc == null
                    || _currPlc.ProtoType != EquipProtoType.PhLrc || _currCustomMsg == null)
                {
                    e.Cancel = true;
                    return;
                }

                // The mouse position is turned into grid client coordinates so that a right-click
                // on the column header row does not open the menu.
                int height = dataGridViewFixedStrValidate.PointToClient(Control.MousePosition).Y;
                if (height < dataGridViewFixedStrValidate.ColumnHeadersHeight)
                {
                    e.Cancel = true;
                    return;
                }

                // Delete and Clear need at least one entry to act on.
                if (_currCustomMsg.SpecialPackage.ListSpecialStrValidate.Count == 0)
                {
                    SpcValidateMenuItemDelete.Enabled = false;
                    SpcValidateMenuItemClear.Enabled = false;
                }
                else
                {
                    SpcValidateMenuItemDelete.Enabled = true;
                    SpcValidateMenuItemClear.Enabled = true;
                }

                // Paste and Next Line need a filled copy buffer, and Paste is further limited by
                // Rs485Edit.GetPasteEnabled for this grid.
                if (_listCopySpecialStrValidate == null || _listCopySpecialStrValidate.Count <= 0)
                {
                    SpcValidateMenuItemPaste.Enabled = false;
                    SpcValidateMenuItemNextLine.Enabled = false;
                }
                else
                {
                    SpcValidateMenuItemPaste.Enabled = Rs485Edit.GetPasteEnabled(dataGridViewFixedStrValidate);
                    SpcValidateMenuItemNextLine.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Inserts an empty validation entry below the current row and moves the current cell to
        /// it.
        /// </summary>
        private void SpcValidateMenuItemInsertDown_Click(object sender, EventArgs e)
        {
            try
            {
                int index = 0;
                if (dataGridViewFiexdSingle != null && dataGridViewFixedStrValidate.CurrentCell != null)
                {
                    index = dataGridViewFixedStrValidate.CurrentCell.RowIndex;
                }

                List<AdapterSpecialPackage.SpecialStrValidate> listSpcValidate = GetListSpecialStrValidate();
                // With an empty list the new entry goes at position 0. Otherwise it goes one past
                // the current row; for example, with the current cell on row 2 the entry is
                // inserted at 3 and row 3 becomes current.
                if (listSpcValidate.Count == 0)
                {
                    index = 0;
                }
                else
                {
                    index++;
                }
                listSpcValidate.Insert(index, new AdapterSpecialPackage.SpecialStrValidate());
                // RowCount has to follow the list count before row index is selected, or
                // Rows[index] would be out of range.
                dataGridViewFixedStrValidate.RowCount = listSpcValidate.Count;
                dataGridViewFixedStrValidate.CurrentCell = dataGridViewFixedStrValidate.Rows[index].Cells[0];

                ValueChangedEvent?.Invoke();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Inserts an empty entry at the current row, which pushes the current entry down by one.
        /// </summary>
        private void SpcValidateMenuItemInsertUp_Click(object sender, EventArgs e)
        {
            try
            {
                int index = 0;
                if (dataGridViewFixedStrValidate != null && dataGridViewFixedStrValidate.CurrentCell != null)
                {
                    index = dataGridViewFixedStrValidate.CurrentCell.RowIndex;
                }

                List<AdapterSpecialPackage.SpecialStrValidate> listSpcValidate = GetListSpecialStrValidate();
                // Count >= index still allows index to equal Count, which inserts at the end of
                // the list.
                if (listSpcValidate.Count >= index)
                {
                    listSpcValidate.Insert(index, new AdapterSpecialPackage.SpecialStrValidate());
                    dataGridViewFixedStrValidate.RowCount = listSpcValidate.Count;
                    dataGridViewFixedStrValidate.CurrentCell = dataGridViewFixedStrValidate.Rows[index].Cells[0];
                }

                ValueChangedEvent?.Invoke();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Removes the selected validation entries after the user confirms with Yes.
        /// </summary>
        private void SpcValidateMenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                List<AdapterSpecialPackage.SpecialStrValidate> listSpcValidate = GetListSpecialStrValidate();
                if (listSpcValidate.Count <= 0)
                {
                    return;
                }
                if (MessageBox.Show(Resource.makeSureDelete, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                    != DialogResult.Yes)
                {
                    return;
                }

                // Each selected row is removed from both the list and the grid by the same key, so
                // the list and grid indexes move together.
                Dictionary<int, DataGridViewRow> selectRow = NetCommWnd.GetSelectRow(dataGridViewFixedStrValidate, false);
                foreach (KeyValuePair<int, DataGridViewRow> item in selectRow)
                {
                    listSpcValidate.RemoveAt(item.Key);
                    dataGridViewFixedStrValidate.Rows.RemoveAt(item.Key);
                }

                // Resetting RowCount to zero and then to the list count makes the virtual grid ask
                // again for every cell from the updated list.
                dataGridViewFixedStrValidate.RowCount = 0;
                dataGridViewFixedStrValidate.RowCount = listSpcValidate.Count;

                // The form is marked changed only when at least one row was selected, because
                // otherwise nothing was removed.
                if (selectRow.Count > 0)
                {
                    ValueChangedEvent?.Invoke();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Fills the copy buffer with clones of the selected entries, replacing any earlier buffer.
        /// </summary>
        private void SpcValidateMenuItemCopy_Click(object sender, EventArgs e)
        {
            try
            {
                List<AdapterSpecialPackage.SpecialStrValidate> listSpcValidate = GetListSpecialStrValidate();
                if (listSpcValidate.Count <= 0)
                {
                    return;
                }

                List<int> selectIndex = NetCommWnd.GetSelectRow(dataGridViewFixedStrValidate, true).Keys.ToList();
                if (selectIndex.Count <= 0)
                {
                    return;
                }

                _listCopySpecialStrValidate = new List<AdapterSpecialPackage.SpecialStrValidate>();
                foreach (int index in selectIndex)
                {
                    // Entries are cloned, so later edits to the grid rows do not change what is in
                    // the buffer.
                    _listCopySpecialStrValidate.Add(listSpcValidate[index].Clone());
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void SpcValidateMenuItemPast_Click(object sender, EventArgs e)
        {
            PasteSpecialStrValidate(dataGridViewFixedStrValidate, true);
        }

        private void SpcValidateMenuItemNextLine_Click(object sender, EventArgs e)
        {
            PasteSpecialStrValidate(dataGridViewFixedStrValidate, false);
        }

        /// <summary>
        /// Writes the copy buffer into the list starting at a position taken from the current
        /// selection. Existing entries are overwritten and the list is extended past its end.
        /// </summary>
        public void PasteSpecialStrValidate(DataGridView dataGridView, bool bCurrent = true)
        {
            try
            {
                List<int> selectIndex = NetCommWnd.GetSelectRow(dataGridView, true).Keys.ToList();

                if (_listCopySpecialStrValidate == null
                    || _listCopySpecialStrValidate.Count <= 0)
                {
                    return;
                }

                List<AdapterSpecialPackage.SpecialStrValidate> listSpec = GetListSpecialStrValidate();
                int minIndex = 0;
                // bCurrent starts at the first selected key (Paste); otherwise it starts one past
                // the last selected key (Next Line). With no selection the paste starts at row 0.
                if (selectIndex.Count > 0)
                {
                    if (bCurrent)
                    {
                        minIndex = selectIndex.First();
                    }
                    else
                    {
                        minIndex = selectIndex.Last() + 1;
                    }
                }
                int copyCount = _listCopySpecialStrValidate.Count;
                // Example: a two-entry buffer with selected rows 3 and 4 gives minIndex 3 and
                // maxIndex 4 for Paste, and 5 and 6 for Next Line.
                int maxIndex = minIndex + copyCount - 1;

                for (int i = minIndex, j = 0; i <= maxIndex; i++, j++)
                {
                    // Positions inside the list are overwritten and positions beyond it are
                    // appended. With four entries and a paste into rows 3 and 4, entry 3 is
                    // replaced and entry 4 is added.
                    if (listSpec.Count > i)
                    {
                        // Each pasted entry is a fresh clone, so the same buffer can be pasted
                        // again without sharing objects between rows.
                        listSpec[i] = _listCopySpecialStrValidate[j].Clone();
                    }
                    else
                    {
                        listSpec.Add(_listCopySpecialStrValidate[j].Clone());
                    }
                }

                // The grid is resized to the new count before maxIndex is made current, and the
                // pasted rows are then selected.
                dataGridView.RowCount = listSpec.Count;
                dataGridView.CurrentCell = dataGridView.Rows[maxIndex].Cells[0];
                for (int i = minIndex; i <= maxIndex; i++)
                {
                    dataGridView.Rows[i].Selected = true;
                }

                ValueChangedEvent?.Invoke();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Clears the validation list and its copy buffer; ValueChangedEvent is raised only when
        /// there were entries to remove.
        /// </summary>
        private void SpcValidateMenuItemClear_Click(object sender, EventArgs e)
        {
            try
            {
                List<AdapterSpecialPackage.SpecialStrValidate> listSpec = GetListSpecialStrValidate();
                if (listSpec.Count > 0)
                {
                    ValueChangedEvent?.Invoke();
                }

                listSpec.Clear();
                _listCopySpecialStrValidate?.Clear();

                dataGridViewFixedStrValidate.RowCount = 0;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewFixedStrValidate_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (_isLoading)
                {
                    return;
                }

                ValueChangedEvent?.Invoke();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Virtual-mode callback that supplies validation-grid cells from the SpecialStrValidate
        /// entry at the same row index. The guards match those of the fixed-signal grid.
        /// </summary>
        private void dataGridViewFixedStrValidate_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if ((e.RowIndex < 0) || (e.ColumnIndex < 0)
                    || (e.ColumnIndex == colValidateFill.Index))
                {
                    return;
                }
                if (_currPlc == null)
                {
                    return;
                }
                if ((_currPlc.ProtoType != EquipProtoType.PhLrc)
                    || (_currCustomMsg == null))
                {
                    return;
                }

                List<AdapterSpecialPackage.SpecialStrValidate> listSpecSv = GetListSpecialStrValidate();
                if (e.RowIndex >= listSpecSv.Count)
                {
                    return;
                }

                AdapterSpecialPackage.SpecialStrValidate specSv = listSpecSv[e.RowIndex];
                if (e.ColumnIndex == colValidateIndex.Index)
                {
                    // The index column shows the 1-based row position, not a stored value.
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else if (e.ColumnIndex == colValidateCount.Index)
                {
                    e.Value = specSv.Count;
                }
                else if (e.ColumnIndex == colValidateCmdOption.Index)
                {
                    // CmpType and InputType are stored as enums and shown as display text, which
                    // CellValuePushed parses back with GetCompareTypes and GetInputTypes.
                    e.Value = AdapterEnum.Text(specSv.CmpType);
                }
                else if (e.ColumnIndex == colValidateInputType.Index)
                {
                    e.Value = AdapterEnum.Text(specSv.InputType);
                }
                else if (e.ColumnIndex == colValidateCharStr.Index)
                {
                    e.Value = specSv.SpecialStr;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Writes an edited validation cell back into its entry; null values become empty strings
        /// and the index and filler columns are ignored.
        /// </summary>
        private void dataGridViewFixedStrValidate_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if ((e.RowIndex < 0) || (e.ColumnIndex < 0))
                {
                    return;
                }
                if ((e.ColumnIndex == colValidateIndex.Index) 
                    || (e.ColumnIndex == colValidateFill.Index))
                {
                    return;
                }
                if (_currPlc == null)
                {
                    return;
                }
                if ((_currPlc.ProtoType != EquipProtoType.PhLrc)
                    || (_currCustomMsg == null))
                {
                    return;
                }

                List<AdapterSpecialPackage.SpecialStrValidate> listSpecSv = GetListSpecialStrValidate();
                if (e.RowIndex >= listSpecSv.Count)
                {
                    return;
                }

                string val = string.Empty;
                if (e.Value != null)
                {
                    val = e.Value.ToString();
                }

                AdapterSpecialPackage.SpecialStrValidate specSv = listSpecSv[e.RowIndex];
                if (e.ColumnIndex == colValidateCount.Index)
                {
                    // Count is stored as the raw cell text, without any numeric conversion here.
                    specSv.Count = val;
                }
                else if (e.ColumnIndex == colValidateCmdOption.Index)
                {
                    specSv.CmpType = AdapterEnum.GetCompareTypes(val);
                }
                else if (e.ColumnIndex == colValidateInputType.Index)
                {
                    specSv.InputType = AdapterEnum.GetInputTypes(val);
                }
                else if (e.ColumnIndex == colValidateCharStr.Index)
                {
                    specSv.SpecialStr = val;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewFixedStrValidate_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void dataGridViewFixedStrValidate_Scroll(object sender, ScrollEventArgs e)
        {
        }

        private void dataGridViewFixedStrValidate_Validating(object sender, CancelEventArgs e)
        {

        }
        #endregion SpecialStrValidate

        #region Read Base

        /// <summary>
        /// Applies a new data content format to the current custom message and then updates the
        /// input controls and the layout to match it.
        /// </summary>
        private void comboBoxDataContentFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (_currPlc == null)
                {
                    return;
                }
                if (_currCustomMsg == null)
                {
                    return;
                }

                _currCustomMsg.DataContentType = AdapterEnum.GetDataContentTypes(comboBoxDataContentFormat.Text);
                // Hex content forces the string input type to Text and locks that combo box. Any
                // other format unlocks it only when editing is enabled.
                if (_currCustomMsg.DataContentType == AdapterEnum.DataContentTypes.Hex)
                {
                    comboBoxStringInput.Text = AdapterEnum.Text(AdapterEnum.InputTypes.Text);
                    comboBoxStringInput.Enabled = false;
                }
                else
                {
                    comboBoxStringInput.Enabled = _enableEdit;
                }

                // The request data, response head and response tail boxes all get the input
                // pattern for the new format, which can clear their text.
                SetLimitTextBoxRegexValue(txtReqData, _currCustomMsg.DataContentType);
                SetLimitTextBoxRegexValue(txtResHead, _currCustomMsg.DataContentType);
                SetLimitTextBoxRegexValue(txtResTail, _currCustomMsg.DataContentType);

                SetDataContentTypeLblText(_currCustomMsg.DataContentType, _currCustomMsg.TRMode);

                // The layout is rebuilt last because the Special format shows a different set of
                // controls.
                RefreshPlcReadCustomMsgSpecial();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Sets the input pattern of limitTextBox: hex digits and whitespace for Hex, a
        /// character-range pattern for every other format.
        /// </summary>
        private void SetLimitTextBoxRegexValue(LimitTextBox limitTextBox, AdapterEnum.DataContentTypes t)
        {
            try
            {
                string oldRegexValue = limitTextBox.RegexValue;
                if (t != AdapterEnum.DataContentTypes.Hex)
                {
                    limitTextBox.TextInputType = LimitTextBox.InputType.Regex;
                    limitTextBox.RegexValue = "^[\\x00 -\\x7F]+$";
                }
                else
                {
                    limitTextBox.TextInputType = LimitTextBox.InputType.Regex;
                    limitTextBox.RegexValue = "^[0-9A-Fa-f\\s]+$";
                }

                // Text is cleared only when the pattern actually changes, so text typed for the
                // old format does not stay under a pattern it may not match. Re-applying the same
                // format keeps the text.
                if (oldRegexValue != limitTextBox.RegexValue)
                {
                    limitTextBox.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void txtReqData_TextChanged(object sender, EventArgs e)
        {
            try
            {
                HexInputTextChanged(sender);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void txtResHead_TextChanged(object sender, EventArgs e)
        {
            try
            {
                HexInputTextChanged(sender);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void txtResTail_TextChanged(object sender, EventArgs e)
        {
            try
            {
                HexInputTextChanged(sender);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Reformats hex text on each change and keeps the caret near where the user was typing.
        /// Then it forwards to Control_TextChanged.
        /// </summary>
        private void HexInputTextChanged(object sender)
        {
            try
            {
                if (_currPlc == null || _currCustomMsg == null)
                {
                    return;
                }

                if ((_currCustomMsg != null))
                {
                    // Ascii, Bcd and Special content is left exactly as typed; only the other
                    // formats are reformatted.
                    if ((_currCustomMsg.DataContentType == AdapterEnum.DataContentTypes.Ascii)
                        || (_currCustomMsg.DataContentType == AdapterEnum.DataContentTypes.Bcd)
                        || (_currCustomMsg.DataContentType == AdapterEnum.DataContentTypes.Special))
                    {
                        return;
                    }
                }

                LimitTextBox textBox = sender as LimitTextBox;
                if (textBox == null)
                {
                    return;
                }

                // The text is split at the caret so that the formatted length of the part before
                // the caret gives the new caret position.
                int cursorPos = textBox.SelectionStart;
                string oldTxtPrefix = textBox.Text.Substring(0, cursorPos);
                string oldPostfix = textBox.Text.Substring(cursorPos);

                string newTxtPrefix = AdapterConvert.HexStrEmptyFormat(oldTxtPrefix);

                string reTxt = AdapterConvert.HexStrEmptyFormat(textBox.Text);

                // The caret moves to the end of the formatted prefix. When that length is even and
                // not zero and non-blank text follows, it moves two further; for example, a
                // formatted prefix of length 4 with text after it puts the caret at 6.
                int câret = newTxtPrefix.Length;
                if (câret > 0 && (câret % 2 == 0) && !string.IsNullOrWhiteSpace(oldPostfix))
                {
                    câret += 2;
                }

                // Assigning Text moves the caret, so SelectionStart has to be set after the
                // assignment.
                textBox.Text = reTxt;
                textBox.SelectionStart = câret;

                Control_TextChanged(sender, new EventArgs());
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void comboBoxJumpType_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetJumpTypeCtrolVisible();
        }

        private void comboBoxCommTxRxMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetReqRespText();
        }

        /// <summary>
        /// Shows only the input that matches the head jump type: none for None, the length box for
        /// Length, and the character-string box for CharString.
        /// </summary>
        private void SetJumpTypeCtrolVisible()
        {
            AdapterEnum.HeadJumpTypes t = AdapterEnum.GetHeadJumpTypes(comboBoxJumpType.Text);
            if (t == AdapterEnum.HeadJumpTypes.None)
            {
                // An input is cleared only when it was visible, so a hidden box does not keep a
                // value from an earlier jump type. Any other jump type leaves every control
                // unchanged.
                if (txtJumpCharStr.Visible)
                {
                    txtJumpCharStr.Text = string.Empty;
                }
                llbJumpCharStr.Visible = false;
                txtJumpCharStr.Visible = false;

                if (txtJumpLen.Visible)
                {
                    txtJumpLen.Text = string.Empty;
                }
                lblJumpLen.Visible = false;
                txtJumpLen.Visible = false;
            }
            else if (t == AdapterEnum.HeadJumpTypes.Length)
            {
                if (txtJumpCharStr.Visible)
                {
                    txtJumpCharStr.Text = string.Empty;
                }
                llbJumpCharStr.Visible = false;
                txtJumpCharStr.Visible = false;

                lblJumpLen.Visible = true;
                txtJumpLen.Visible = true;
            }
            else if (t == AdapterEnum.HeadJumpTypes.CharString)
            {
                llbJumpCharStr.Visible = true;
                txtJumpCharStr.Visible = true;

                if (txtJumpLen.Visible)
                {
                    txtJumpLen.Text = string.Empty;
                }
                lblJumpLen.Visible = false;
                txtJumpLen.Visible = false;
            }
        }

        /// <summary>
        /// Records the design-time location and size of the layout controls, keyed by control Name,
        /// for RefreshPlcReadCustomMsgSpecial to restore or shrink them later.
        /// </summary>
        private void GetInitControlPointSize()
        {
            try
            {
                // The dictionary is created only once; calling this again overwrites each entry
                // with the current bounds.
                if (_dicCtrlPointSize == null)
                {
                    _dicCtrlPointSize = new Dictionary<string, Tuple<Point, Size>>();
                }

                Point pt = new Point(dataGridViewSignal.Location.X, dataGridViewSignal.Location.Y);
                Size sz = new Size(dataGridViewSignal.Size.Width, dataGridViewSignal.Size.Height);
                _dicCtrlPointSize[dataGridViewSignal.Name] = new Tuple<Point, Size>(pt, sz);

                pt = new Point(dataGridViewFiexdSingle.Location.X, dataGridViewFiexdSingle.Location.Y);
                sz = new Size(dataGridViewFiexdSingle.Size.Width, dataGridViewFiexdSingle.Size.Height);
                _dicCtrlPointSize[dataGridViewFiexdSingle.Name] = new Tuple<Point, Size>(pt, sz);

                pt = new Point(panelCustom.Location.X, panelCustom.Location.Y);
                sz = new Size(panelCustom.Size.Width, panelCustom.Size.Height);
                _dicCtrlPointSize[panelCustom.Name] = new Tuple<Point, Size>(pt, sz);

                pt = new Point(panelSpecify.Location.X, panelSpecify.Location.Y);
                sz = new Size(panelSpecify.Size.Width, panelSpecify.Size.Height);
                _dicCtrlPointSize[panelSpecify.Name] = new Tuple<Point, Size>(pt, sz);

                pt = new Point(groupBoxJumpHeadInfo.Location.X, groupBoxJumpHeadInfo.Location.Y);
                sz = new Size(groupBoxJumpHeadInfo.Size.Width, groupBoxJumpHeadInfo.Size.Height);
                _dicCtrlPointSize[groupBoxJumpHeadInfo.Name] = new Tuple<Point, Size>(pt, sz);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Resets the read view after a change of custom message. All four copy buffers are cleared
        /// so that nothing from the earlier message can be pasted.
        /// </summary>
        public void CustomChangeRead()
        {
            try
            {
                _listCopyCustomMsg.Clear();
                _listCopyReadSpecifyMsg.Clear();
                _listCopyAdapterSingle.Clear();
                _listCopyAdapterSingleBase.Clear();

                // PhLrc keeps the custom message and drops the specify message; other protocols do
                // the opposite.
                if (_currPlc.ProtoType == EquipProtoType.PhLrc)
                {
                    _currSpecifyMsg = null;
                }
                else
                {
                    _currCustomMsg = null;
                }
                SetReadProtoTypeDisplay();

                // Resetting to zero before setting the message count makes the virtual message
                // grid fetch every row again.
                dataGridViewMsg.RowCount = 0;
                if (_currPlc != null)
                {
                    dataGridViewMsg.RowCount = _currPlc.GetPlcReadMsgCount();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Refills the function-type combo box. The earlier choice is kept when it is still
        /// allowed; otherwise the first item is selected.
        /// </summary>
        public void SetFunTypeRead()
        {
            string oldTxt = comboBoxFunType.Text;
            ResetComboBoxFunType();
            List<string> listTxt = AdapterEnum.GetAllFunTypeTipText(_currPlc.ProtoType, true);
            // A null list is treated the same as a missing entry, so the selection falls back to
            // index 0 whenever items exist.
            if (listTxt == null || !listTxt.Contains(oldTxt))
            {
                if (comboBoxFunType.Items.Count > 0)
                {
                    comboBoxFunType.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Switches the read panel between the Special layout (validation, jump-head and
        /// fixed-signal controls) and the normal signal grid. It relies on sizes stored by
        /// GetInitControlPointSize.
        /// </summary>
        private void RefreshPlcReadCustomMsgSpecial()
        {
            try
            {
                bool bValidate = false;
                // Only PhLrc combined with Special content uses the special layout; every other
                // case shows dataGridViewSignal.
                if (_currPlc != null && _currPlc.ProtoType == EquipProtoType.PhLrc
                    && _currCustomMsg != null && _currCustomMsg.DataContentType == AdapterEnum.DataContentTypes.Special)
                {
                    bValidate = true;
                }
                lblContentFormatBuf.Visible = bValidate;
                txtContentFormatBuf.Visible = bValidate;
                groupBoxJumpHeadInfo.Visible = bValidate;
                groupBoxFixedStrValidate.Visible = bValidate;
                dataGridViewFiexdSingle.Visible = bValidate;

                dataGridViewSignal.Visible = !bValidate;

                // Both grids are stretched down to 6 pixels above the bottom of panelRead2; for
                // example, a bottom of 500 and a grid top of 300 give a height of 194.
                int nBottom = panelRead2.Bottom - 6;
                if (bValidate)
                {
                    // The Special layout restores the panel's full stored height and places the
                    // fixed-signal grid 8 pixels below that height.
                    panelCustom.Height = _dicCtrlPointSize[panelCustom.Name].Item2.Height;

                    dataGridViewFiexdSingle.Location
                        = new Point(dataGridViewFiexdSingle.Location.X,
                        panelCustom.Top + _dicCtrlPointSize[panelCustom.Name].Item2.Height + 8);
                    dataGridViewFiexdSingle.Size = new Size(dataGridViewFiexdSingle.Width,
                         nBottom - dataGridViewFiexdSingle.Location.Y);
                }
                else
                {
                    // The normal layout cuts the panel down to the stored top of the jump-head
                    // group box, which hides that box and everything below it inside the panel.
                    panelCustom.Height = _dicCtrlPointSize[groupBoxJumpHeadInfo.Name].Item1.Y;

                    dataGridViewSignal.Location
                        = new Point(dataGridViewSignal.Location.X,
                         groupBoxJumpHeadInfo.Top + 8);
                    dataGridViewSignal.Size = new Size(dataGridViewSignal.Width,
                        nBottom - dataGridViewSignal.Location.Y);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion Read Base
    }
}
