/*
 * Backs several grids in virtual mode, where each cell's text is pulled from a list through
 * CellValueNeeded and the row count is set by hand from that list's Count. The grids are the write
 * actions of _currWriteItem, the export variables in _allPlc.ExportParam with the read signals of
 * the chosen _currVar, the protection items in _allPlc.ListProtectItem, and the upload entries in
 * _allPlc.ListUploadInfo. Protection cells are edited through dialogs or through a ComboBox put
 * into the grid's editing panel, which pushes its text back via CellValuePushed. Context menus
 * insert, delete, copy, paste and clear rows, with copied rows held in _listCopyProtect and
 * _listCopyUpload between calls. Every change to the data calls txt_TextChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.Win32;
using Common;

namespace Steps
{
    partial class ExternalAdapterWnd
    {
        /// <summary>
        /// Gives the write-action grid its text from _currWriteItem.ListWriteItem, one row per
        /// element; the grid shows nothing while _currWriteItem is null.
        /// </summary>
        private void dataGridViewFunWriteCollection_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Every column from colFunWriteCollectionFill onward is skipped, so data columns
                // must sit before the fill column in the grid's column order.
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex >= this.colFunWriteCollectionFill.Index)
                {
                    return;
                }
                if (null == _currWriteItem)
                {
                    return;
                }
                // Leaves the cell blank when the grid's RowCount is larger than the list, instead
                // of indexing past its end.
                if (e.RowIndex >= _currWriteItem.ListWriteItem.Count)
                {
                    return;
                }
                AdapterWriteActionElement writeAction = _currWriteItem.ListWriteItem[e.RowIndex];
                if (e.ColumnIndex == this.colFunWriteCollectionIndex.Index)
                {
                    // The index column is 1-based, so row 0 shows "1".
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else if (e.ColumnIndex == this.colFunWriteCollectionPlc.Index)
                {
                    e.Value = writeAction.GetPlcString();
                }
                else if (e.ColumnIndex == this.colFunWriteCollectionLevelIndex.Index)
                {
                    e.Value = writeAction.LevelIndex.ToString();
                }
                else if (e.ColumnIndex == this.colFunWriteCollectionName.Index)
                {
                    e.Value = writeAction.Name;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed so a failing row only leaves that cell blank and
                // does not escape the grid event.
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// An empty DataError handler still counts as handling the event, so the grid's default
        /// error dialog is not shown for this grid.
        /// </summary>
        private void dataGridViewFunWriteCollection_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        /// <summary>
        /// Opens the statistics export dialog, and on OK stores its export settings and rebuilds
        /// the export grid while keeping the current row where it still exists.
        /// </summary>
        private void btnDataExport_Click(object sender, EventArgs e)
        {
            try
            {
                // GetElement runs before ListReadElement is read, so the dialog is built from the
                // element list as it is at this point.
                _allPlc.GetElement();
                // The dialog gets a Clone() of ExportParam, and _allPlc.ExportParam is only
                // replaced when the dialog closes with OK.
                ExportStatVarSet wnd = new ExportStatVarSet(_allPlc.ListReadElement, _allPlc.ExportParam.Clone());
                wnd.SysUnit = _sysUnit;
                wnd.EnableEdit = _enableEdit;
                if (DialogResult.OK == wnd.ShowDialog())
                {
                    _allPlc.ExportParam = wnd.ExportParam;
                    // txt_TextChanged is called only when the dialog reports IsChanged, so OK with
                    // no edits does not flag a change.
                    if (wnd.IsChanged)
                    {
                        txt_TextChanged(sender, e);
                    }
                    // A currRow of -1 means no cell was current, which later clears _currVar.
                    int currRow = -1;
                    int currCol = 0;
                    if (this.dataGridViewDataExportStatVar.CurrentCell != null)
                    {
                        currRow = this.dataGridViewDataExportStatVar.CurrentCell.RowIndex;
                        currCol = this.dataGridViewDataExportStatVar.CurrentCell.ColumnIndex;
                    }
                    // Setting RowCount to 0 before the new count drops all existing rows, so every
                    // visible cell is requested again from the new ListAdapterVar.
                    this.dataGridViewDataExportStatVar.RowCount = 0;
                    this.dataGridViewDataExportStatVar.RowCount = _allPlc.ExportParam.ListAdapterVar.Count;
                    // Restores the old current cell only if its row survived, e.g. row 4 was
                    // current and the new list has 6 variables: row 4 is reselected; with 3
                    // variables _currVar becomes null.
                    if (currRow >= 0 && _allPlc.ExportParam.ListAdapterVar.Count > currRow)
                    {
                        _currVar = _allPlc.ExportParam.ListAdapterVar[currRow];
                        this.dataGridViewDataExportStatVar.CurrentCell = this.dataGridViewDataExportStatVar.Rows[currRow].Cells[currCol];
                    }
                    else
                    {
                        _currVar = null;
                    }
                    // Called after _currVar is set either way, so the signal grid always matches
                    // the new selection.
                    RefreshExportStatVar();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Fills the export variable grid from _allPlc.ExportParam.ListAdapterVar with the name,
        /// statistic layer text and unit of each variable.
        /// </summary>
        private void dataGridViewDataExport_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex >= this.colDataExportFill.Index)
                {
                    return;
                }
                // Nothing is shown while _allPlc or ExportParam is null or HasValue() is false.
                if (null == _allPlc || null == _allPlc.ExportParam || !_allPlc.ExportParam.HasValue())
                {
                    return;
                }
                List<AdapterVar> listVar = _allPlc.ExportParam.ListAdapterVar;
                if (e.RowIndex >= listVar.Count)
                {
                    return;
                }
                AdapterVar adapterVar = listVar[e.RowIndex];
                if (e.ColumnIndex == this.colDataExportIndex.Index)
                {
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else if (e.ColumnIndex == this.colDataExportName.Index)
                {
                    e.Value = adapterVar.Name;
                }
                else if (e.ColumnIndex == this.colDataExportStatLayer.Index)
                {
                    e.Value = adapterVar.GetStatLayerTypeText();
                }
                else if (e.ColumnIndex == this.colDataExportUnit.Index)
                {
                    e.Value = adapterVar.Unit;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Selecting any cell of an export variable makes it _currVar, which the signal grid reads
        /// from.
        /// </summary>
        private void dataGridViewDataExport_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                // The row is not checked against the list size here; an index past the end throws
                // and is only logged by the catch.
                _currVar = _allPlc.ExportParam.ListAdapterVar[e.RowIndex];
                RefreshExportStatVar();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewDataExport_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        /// <summary>
        /// Fills the signal grid from _currVar.ListReadItem, so it is blank while no export
        /// variable is chosen.
        /// </summary>
        private void dataGridViewDataExportSignal_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex >= this.colDataExportSignalFill.Index)
                {
                    return;
                }
                if (null == _currVar)
                {
                    return;
                }
                // Guards against a RowCount set for an earlier, longer _currVar.
                if (e.RowIndex >= _currVar.ListReadItem.Count)
                {
                    return;
                }
                AdapterReadElement readItem = _currVar.ListReadItem[e.RowIndex];
                if (e.ColumnIndex == this.colDataExportSignalIndex.Index)
                {
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else if (e.ColumnIndex == this.colDataExportSignalPlc.Index)
                {
                    e.Value = readItem.GetPlcString();
                }
                else if (e.ColumnIndex == this.colDataExportSignalLevel.Index)
                {
                    e.Value = readItem.LevelIndex.ToString();
                }
                else if (e.ColumnIndex == this.colDataExportSignalName.Index)
                {
                    e.Value = readItem.Name;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewDataExportSignal_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }


        /// <summary>
        /// A double click on the enable-types or extra-action column opens a dialog to edit that
        /// protection item; other columns are left to normal editing.
        /// </summary>
        private void dataGridViewProtects_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }                
                if (e.ColumnIndex != this.colProtectsTypes.Index && e.ColumnIndex != this.colProtectsExtraAction.Index)
                {
                    return;
                }
                // The grid may have rows before _allPlc or its protection list exists, so both are
                // checked before any index is used.
                if (null == _allPlc || null == _allPlc.ListProtectItem)
                {
                    return;
                }
                List<AssociationProtect> list = _allPlc.ListProtectItem;
                int count = list.Count;
                if (e.RowIndex >= count)
                {
                    return;
                }
                AssociationProtect item = list[e.RowIndex];               
                if (e.ColumnIndex == this.colProtectsTypes.Index)
                {
                    // The dialog works on the item's ListEnableType and, on OK, its ListTypes is
                    // written back.
                    SetEnableTypesWnd wnd = new SetEnableTypesWnd();
                    wnd.EnableEdit = _enableEdit;
                    wnd.ListTypes = item.ListEnableType;
                    if (DialogResult.OK == wnd.ShowDialog())
                    {
                        item.ListEnableType = wnd.ListTypes;
                        // Only a reported change repaints the cell and flags the form as changed.
                        if (wnd.IsChanged)
                        {
                            // Invalidating the cell makes the grid ask CellValueNeeded again, so
                            // it shows the new GetEnableTypeStr text.
                            this.dataGridViewProtects.InvalidateCell(e.ColumnIndex, e.RowIndex);
                            txt_TextChanged(sender, new EventArgs());
                        }
                    }
                }
                else if (e.ColumnIndex == this.colProtectsExtraAction.Index)
                {
                    // The dialog is given the write elements returned by GetListWriteElement for
                    // this item's PlcIndex, plus the item's current extra actions.
                    ExtraActionWnd wnd = new ExtraActionWnd(_allPlc.GetListWriteElement(item.PlcIndex, true), item.ListExtraAction);
                    wnd.EnableEdit = _enableEdit;
                    if (DialogResult.OK == wnd.ShowDialog())
                    {
                        // Unlike the enable-types branch, OK always stores the list, repaints and
                        // flags a change, with no IsChanged check.
                        item.ListExtraAction = wnd.ListAction;
                        this.dataGridViewProtects.InvalidateCell(e.ColumnIndex, e.RowIndex);
                        txt_TextChanged(sender, new EventArgs());
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Supplies the protection grid's text from _allPlc.ListProtectItem; the types,
        /// extra-action and continue columns show text built by the item or by AdapterEnum.
        /// </summary>
        private void dataGridViewProtects_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Only the fill column itself is excluded here (==), unlike the other grids which
                // skip it and all later columns (>=).
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex == this.colProtectsFill.Index)
                {
                    return;
                }
                if (null == _allPlc || null == _allPlc.ListProtectItem)
                {
                    return;
                }
                List<AssociationProtect> list = _allPlc.ListProtectItem;
                int count = list.Count;
                if (e.RowIndex >= count)
                {
                    return;
                }
                AssociationProtect item = list[e.RowIndex];
                if (e.ColumnIndex == this.colProtectsIndex.Index)
                {
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else if (e.ColumnIndex == this.colProtectsPlc.Index)
                {
                    e.Value = item.GetPlcString();
                }
                else if (e.ColumnIndex == this.colProtectsLevel.Index)
                {
                    // LevelIndex is passed as is, not through ToString; CellValuePushed stores it
                    // back as a string.
                    e.Value = item.LevelIndex;
                }
                else if (e.ColumnIndex == this.colProtectsTypes.Index)
                {
                    e.Value = item.GetEnableTypeStr();
                }
                else if (e.ColumnIndex == this.colProtectsExtraAction.Index)
                {
                    e.Value = item.GetExtraActionStr();
                }
                else if (e.ColumnIndex == this.colProtectsContinue.Index)
                {
                    // AdapterEnum.Text turns the stored type into display text, and
                    // CellValuePushed turns the edited text back with
                    // GetContinueFoolProofingTypes.
                    e.Value = Common.AdapterEnum.Text(item.ContinueFoolProofingType);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Stores an edited cell value into its AssociationProtect; only the PLC, level and
        /// continue columns are written, as types and extra actions are set through the
        /// double-click dialogs.
        /// </summary>
        private void dataGridViewProtects_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex == this.colProtectsFill.Index)
                {
                    return;
                }
                if (null == _allPlc || null == _allPlc.ListProtectItem)
                {
                    return;
                }
                List<AssociationProtect> list = _allPlc.ListProtectItem;
                int count = list.Count;
                if (e.RowIndex >= count)
                {
                    return;
                }
                // A null value becomes an empty string, so clearing a cell passes "" to the item
                // instead of null.
                string val = string.Empty;
                if (null != e.Value)
                {
                    val = e.Value.ToString();
                }
                AssociationProtect item = list[e.RowIndex];
                if (e.ColumnIndex == this.colProtectsPlc.Index)
                {
                    // Receives the combo text as shown, such as "PLC2" or "" from the blank first
                    // entry.
                    item.SetPlcIndex(val);
                }
                else if (e.ColumnIndex == this.colProtectsLevel.Index)
                {
                    item.LevelIndex = val;
                }
                else if (e.ColumnIndex == this.colProtectsContinue.Index)
                {
                    item.ContinueFoolProofingType = Common.AdapterEnum.GetContinueFoolProofingTypes(val);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// For the PLC and level columns, puts a ComboBox of allowed values into the grid's editing
        /// panel; every other column keeps the grid's own editor.
        /// </summary>
        private void dataGridViewProtects_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                DataGridView view = sender as DataGridView;
                // The check is on _currPlc, while the rows and choices below come from _allPlc.
                if (null == view || null == _currPlc)
                {
                    return;
                }
                DataGridViewCell cell = view.CurrentCell;
                if (null == cell)
                {
                    return;
                }
                int row = cell.RowIndex;
                if (row >= _allPlc.ListProtectItem.Count)
                {
                    return;
                }
                int colIndex = cell.ColumnIndex;
                if (colIndex != this.colProtectsLevel.Index && colIndex != this.colProtectsPlc.Index)
                {
                    return;
                }
                // PLC names are built as "PLC" plus a 1-based number, so three PLCs give PLC1,
                // PLC2, PLC3.
                if (colIndex == this.colProtectsPlc.Index)
                {//协议
                    List<string> plcListStr = new List<string>();
                    int plcCount = _allPlc.ListPlc.Count;
                    for (int plcIndex = 0; plcIndex < plcCount; plcIndex++)
                    {
                        plcListStr.Add(string.Format("PLC{0}", plcIndex + 1));
                    }
                    string currVar = string.Empty;
                    if (null != cell.Value)
                    {
                        currVar = cell.Value.ToString();
                    }
                    // A new ComboBox is made for each edit; CellEndEdit unhooks its handlers and
                    // disposes it, so the two must stay paired.
                    _cellPlcComboBox = new System.Windows.Forms.ComboBox();
                    // DropDownList allows only the listed entries, and the empty first entry lets
                    // the user clear the PLC.
                    _cellPlcComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                    _cellPlcComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                    _cellPlcComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
                    _cellPlcComboBox.TextChanged += new EventHandler(cellComboBox_TextChanged);
                    _cellPlcComboBox.SelectedIndexChanged += new EventHandler(cellComboBox_SelectedIndexChanged);
                    _cellPlcComboBox.Items.Clear();
                    _cellPlcComboBox.Items.Add(string.Empty);
                    for (int plcIndex = 0; plcIndex < plcCount; plcIndex++)
                    {
                        _cellPlcComboBox.Items.Add(plcListStr[plcIndex]);
                    }
                    // _cellEdit is set before Text so that any change event raised by assigning
                    // Text writes into this cell.
                    _cellEdit = cell;
                    // A cell value that is not one of the current PLC names, e.g. "PLC5" with only
                    // three PLCs, is shown as the blank entry.
                    if (plcListStr.Contains(currVar))
                    {
                        _cellPlcComboBox.Text = currVar;
                    }
                    else
                    {
                        _cellPlcComboBox.Text = string.Empty;
                    }
                    // Clearing the panel takes out the grid's own editing control, so only this
                    // combo is shown and edited.
                    view.EditingPanel.Controls.Clear();
                    view.EditingPanel.Controls.Add(_cellPlcComboBox);
                }
                else if (colIndex == this.colProtectsLevel.Index)
                {
                    string currVar = string.Empty;
                    if (null != cell.Value)
                    {
                        currVar = cell.Value.ToString();
                    }
                    AssociationProtect item = _allPlc.ListProtectItem[row];
                    // The level choices come from LookLevelIndex for the row's stored PlcIndex, so
                    // the PLC column should be set before the level one.
                    List<string> layerListStr = _allPlc.LookLevelIndex(item.PlcIndex);
                    _cellLevelComboBox = new System.Windows.Forms.ComboBox();
                    _cellLevelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                    _cellLevelComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                    _cellLevelComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
                    _cellLevelComboBox.TextChanged += new EventHandler(cellComboBox_TextChanged);
                    _cellLevelComboBox.SelectedIndexChanged += new EventHandler(cellComboBox_SelectedIndexChanged);
                    _cellLevelComboBox.Items.Clear();
                    int layerCount = layerListStr.Count;
                    _cellLevelComboBox.Items.Add(string.Empty);
                    for (int layerIndex = 0; layerIndex < layerCount; layerIndex++)
                    {
                        _cellLevelComboBox.Items.Add(layerListStr[layerIndex]);
                    }
                    _cellEdit = cell;
                    // Unlike the PLC branch, the old value is assigned without checking that it is
                    // one of the listed levels.
                    _cellLevelComboBox.Text = currVar;
                    view.EditingPanel.Controls.Clear();
                    view.EditingPanel.Controls.Add(_cellLevelComboBox);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Copies the combo's text into the cell being edited; setting Value on a cell of a grid in
        /// virtual mode raises CellValuePushed, which stores it in the protection item.
        /// </summary>
        private void cellComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.ComboBox currCell = (System.Windows.Forms.ComboBox)sender;
                if (null != _cellEdit)
                {
                    _cellEdit.Value = currCell.Text;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Same copy as the selection handler, so the cell follows the combo whichever of the two
        /// events fires.
        /// </summary>
        private void cellComboBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.ComboBox currCell = (System.Windows.Forms.ComboBox)sender;
                if (null != _cellEdit)
                {
                    _cellEdit.Value = currCell.Text;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Ends a combo edit: the handlers are removed before Dispose so the old combo can no
        /// longer write into a cell, then _cellEdit and the editing panel are cleared.
        /// </summary>
        private void dataGridViewProtects_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridView view = sender as DataGridView;
                if (null == view)
                {
                    return;
                }
                // The PLC and level combos are released independently, so a stale one is still
                // cleaned up when the other was the last used.
                if (null != _cellPlcComboBox)
                {
                    _cellPlcComboBox.TextChanged -= new EventHandler(cellComboBox_TextChanged);
                    _cellPlcComboBox.SelectedIndexChanged -= new EventHandler(cellComboBox_SelectedIndexChanged);
                    _cellPlcComboBox.Dispose();
                    _cellPlcComboBox = null;
                    _cellEdit = null;
                    if (null != view.EditingPanel)
                    {
                        view.EditingPanel.Controls.Clear();
                    }
                }
                if (null != _cellLevelComboBox)
                {
                    _cellLevelComboBox.TextChanged -= new EventHandler(cellComboBox_TextChanged);
                    _cellLevelComboBox.SelectedIndexChanged -= new EventHandler(cellComboBox_SelectedIndexChanged);
                    _cellLevelComboBox.Dispose();
                    _cellLevelComboBox = null;
                    _cellEdit = null;
                    if (null != view.EditingPanel)
                    {
                        view.EditingPanel.Controls.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Changes made while _isLoading is true are not flagged; after loading, any cell value
        /// change calls txt_TextChanged.
        /// </summary>
        private void dataGridViewProtects_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (_isLoading)
                {
                    return;
                }
                txt_TextChanged(sender, new EventArgs());
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewProtects_Scroll(object sender, ScrollEventArgs e)
        {
        }

        private void dataGridViewProtects_Validating(object sender, CancelEventArgs e)
        {

        }

        private void dataGridViewProtects_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        /// <summary>
        /// Decides whether the protection context menu opens and which items it enables.
        /// </summary>
        private void MenuStripProtects_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // With editing disabled or no protection list, the menu is not shown at all.
                if (false == _enableEdit || null == _allPlc || null == _allPlc.ListProtectItem)
                {
                    e.Cancel = true;
                    return;
                }

                // PointToClient turns the screen mouse position into grid coordinates; a Y above
                // ColumnHeadersHeight means the click was on the header row, where no menu is
                // shown.
                if (this.dataGridViewProtects.PointToClient(Control.MousePosition).Y < this.dataGridViewProtects.ColumnHeadersHeight)
                {
                    e.Cancel = true;
                    return;
                }

                // Delete and Clear are enabled only when there is at least one row.
                if (_allPlc.ListProtectItem.Count == 0)
                {
                    ProtectsMenuItemDelete.Enabled = false;
                    ProtectsMenuItemClear.Enabled = false;
                }
                else
                {
                    ProtectsMenuItemDelete.Enabled = true;
                    ProtectsMenuItemClear.Enabled = true;
                }
                // Paste and paste-below need copied rows; Paste is further limited by
                // Rs485Edit.GetPasteEnabled on the current grid state.
                if (null == _listCopyProtect || _listCopyProtect.Count <= 0)
                {
                    ProtectsMenuItemPaste.Enabled = false;
                    ProtectsMenuItemNextLine.Enabled = false;
                }
                else
                {
                    ProtectsMenuItemPaste.Enabled = Rs485Edit.GetPasteEnabled(dataGridViewProtects);
                    ProtectsMenuItemNextLine.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Inserts an empty protection item below the current row and makes it the current cell,
        /// e.g. current row 2 puts the new item at index 3.
        /// </summary>
        private void ProtectsMenuItemInsertDown_Click(object sender, EventArgs e)
        {
            try
            {
                int currROW = 0;
                if (null != this.dataGridViewProtects && this.dataGridViewProtects.CurrentCell != null)
                {
                    currROW = this.dataGridViewProtects.CurrentCell.RowIndex;
                }
                else
                {
                    currROW = 0;
                }
                List<AssociationProtect> list = _allPlc.ListProtectItem;
                // With an empty list the item goes to index 0, as adding 1 would give an index
                // past the list's end.
                if (list.Count == 0)
                {
                    currROW = 0;
                }
                else
                {
                    currROW++;
                }
                // The list is changed first and RowCount set from it afterward, so the new row has
                // data when the grid requests its cells.
                list.Insert(currROW, new AssociationProtect());
                this.dataGridViewProtects.RowCount = _allPlc.ListProtectItem.Count;
                this.dataGridViewProtects.CurrentCell = this.dataGridViewProtects.Rows[currROW].Cells[0];
                txt_TextChanged(sender, new EventArgs());
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Inserts an empty protection item at the current row, moving that row down, e.g. current
        /// row 2 puts the new item at 2 and the old one at 3; with no current cell it goes to index
        /// 0.
        /// </summary>
        private void ProtectsMenuItemInsertUp_Click(object sender, EventArgs e)
        {
            try
            {
                int currROW = 0;
                if (null != this.dataGridViewProtects && this.dataGridViewProtects.CurrentCell != null)
                {
                    currROW = this.dataGridViewProtects.CurrentCell.RowIndex;
                }
                else
                {
                    currROW = 0;
                }
                List<AssociationProtect> list = _allPlc.ListProtectItem;
                if (list.Count >= currROW)
                {
                    list.Insert(currROW, new AssociationProtect());
                    this.dataGridViewProtects.RowCount = _allPlc.ListProtectItem.Count;
                    this.dataGridViewProtects.CurrentCell = this.dataGridViewProtects.Rows[currROW].Cells[0];
                    txt_TextChanged(sender, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Deletes the selected protection rows after the user confirms, from both the list and the
        /// grid.
        /// </summary>
        private void ProtectsMenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                List<AssociationProtect> list = _allPlc.ListProtectItem;
                if (list.Count <= 0)
                {
                    return;
                }
                if (MessageBox.Show(Common.Resource.Resource.makeSureDelete, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                {
                    return;
                }

                // GetSelectRow returns selected rows keyed by row index.
                Dictionary<int, DataGridViewRow> select = NetCommWnd.GetSelectRow(this.dataGridViewProtects);//选择
                // Each RemoveAt moves later rows up by one, so list and grid stay aligned because
                // both remove the same key in the same order; which rows go for several selections
                // depends on the key order GetSelectRow gives.
                foreach (KeyValuePair<int, DataGridViewRow> selectedCell in select)
                {
                    list.RemoveAt(selectedCell.Key);
                    this.dataGridViewProtects.Rows.RemoveAt(selectedCell.Key);
                }
                // RowCount is set again from the list after the removals.
                this.dataGridViewProtects.RowCount = _allPlc.ListProtectItem.Count;

                // The change is flagged only if at least one row was selected.
                if (select.Count > 0)
                {
                    txt_TextChanged(sender, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Copies the selected protection rows into _listCopyProtect, replacing anything copied
        /// before; nothing changes when no row is selected.
        /// </summary>
        private void ProtectsMenuItemCopy_Click(object sender, EventArgs e)
        {
            try
            {
                if (null == _allPlc)
                {
                    return;
                }
                List<AssociationProtect> list = _allPlc.ListProtectItem;
                if (list.Count <= 0)
                {
                    return;
                }
                List<int> selectId = NetCommWnd.GetSelectRow(this.dataGridViewProtects, true).Keys.ToList();
                if (selectId.Count <= 0)
                {
                    return;
                }
                _listCopyProtect = new List<AssociationProtect>();
                foreach (int item in selectId)
                {
                    // Each item is stored as a Clone() of the row, and paste clones it once more.
                    _listCopyProtect.Add(list[item].Clone());
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Pastes over the rows starting at the first selected one.
        /// </summary>
        private void ProtectsMenuItemPaste_Click(object sender, EventArgs e)
        {
            try
            {
                PasteSingleDataWrite(this.dataGridViewProtects);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Pastes starting just below the last selected row.
        /// </summary>
        private void ProtectsMenuItemNextLine_Click(object sender, EventArgs e)
        {
            try
            {
                PasteSingleDataWrite(this.dataGridViewProtects, false);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Writes the copied protection items into the list from a start row, overwriting rows that
        /// exist and appending past the end, then selects the pasted rows.
        /// </summary>
        public void PasteSingleDataWrite(DataGridView dataGridView, bool bCurrent = true)
        {
            try
            {
                List<int> selectId = NetCommWnd.GetSelectRow(dataGridView, true).Keys.ToList();

                if (null == _listCopyProtect || _listCopyProtect.Count <= 0)
                {
                    return;
                }
                List<AssociationProtect> list = _allPlc.ListProtectItem;
                int beginRow = 0;
                // With bCurrent the start is the first selected key, otherwise one past the last;
                // with no selection it is 0. E.g. three copied items and rows 4-5 selected in a
                // list of 6: bCurrent writes rows 4-6, overwriting 4 and 5 and appending 6 (count
                // 7); otherwise rows 6-8 are all appended (count 9).
                if (selectId.Count > 0)
                {
                    if (bCurrent)
                    {
                        beginRow = selectId.First();
                    }
                    else
                    {
                        beginRow = selectId.Last() + 1;
                    }
                }
                int count = _listCopyProtect.Count;
                // end is the last row written, beginRow + count - 1.
                int end = beginRow + count - 1;
                int i = beginRow;
                int j = 0;
                while (i <= end)
                {
                    // The start is never more than one past the last selected row, so i reaches at
                    // most list.Count and the appends keep the list contiguous.
                    if (list.Count > i)
                    {
                        list[i] = _listCopyProtect[j].Clone();
                    }
                    else
                    {
                        list.Add(_listCopyProtect[j].Clone());
                    }
                    i++;
                    j++;
                }
                // RowCount must cover the new items before end is used as a row index below.
                dataGridView.RowCount = _allPlc.ListProtectItem.Count;
                dataGridView.CurrentCell = dataGridView.Rows[end].Cells[0];
                // Selects every pasted row so the user can see what changed.
                for (int k = beginRow; k <= end; k++)
                {
                    dataGridView.Rows[k].Selected = true;
                }
                txt_TextChanged(dataGridView, new EventArgs());
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Empties the protection list and the copy list, and flags a change only if there were
        /// rows.
        /// </summary>
        private void ProtectsMenuItemClear_Click(object sender, EventArgs e)
        {
            try
            {
                List<AssociationProtect> list = _allPlc.ListProtectItem;
                if (list.Count > 0)
                {
                    txt_TextChanged(sender, new EventArgs());
                }
                list.Clear();
                if (null != _listCopyProtect)
                {
                    _listCopyProtect.Clear();
                }
                // RowCount 0 removes every grid row, in step with the now empty list.
                this.dataGridViewProtects.RowCount = 0;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Same gating as the protection menu, applied to the upload-info grid, ListUploadInfo and
        /// _listCopyUpload.
        /// </summary>
        private void MenuStripThirdSysInfo_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                if ((false == _enableEdit) || (null == _allPlc) || (null == _allPlc.ListUploadInfo))
                {
                    e.Cancel = true;
                    return;
                }

                // Cancels the menu when the mouse is over the column header row.
                if (this.dataGridViewThirdSysInfo.PointToClient(Control.MousePosition).Y < this.dataGridViewThirdSysInfo.ColumnHeadersHeight)
                {
                    e.Cancel = true;
                    return;
                }

                if (_allPlc.ListUploadInfo.Count == 0)
                {
                    MenuItemDelete.Enabled = false;
                    MenuItemClear.Enabled = false;
                }
                else
                {
                    MenuItemDelete.Enabled = true;
                    MenuItemClear.Enabled = true;
                }
                if (null == _listCopyUpload || _listCopyUpload.Count <= 0)
                {
                    MenuItemPaste.Enabled = false;
                    MenuItemNextLine.Enabled = false;
                }
                else
                {
                    MenuItemPaste.Enabled = Rs485Edit.GetPasteEnabled(dataGridViewThirdSysInfo);
                    MenuItemNextLine.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Inserts an empty upload entry below the current row, or at 0 when the list is empty, and
        /// makes it current.
        /// </summary>
        private void MenuItemInsertDown_Click(object sender, EventArgs e)
        {
            try
            {
                int currROW = 0;
                if (null != this.dataGridViewThirdSysInfo && this.dataGridViewThirdSysInfo.CurrentCell != null)
                {
                    currROW = this.dataGridViewThirdSysInfo.CurrentCell.RowIndex;
                }
                else
                {
                    currROW = 0;
                }
                List<AdapterUploadInfo> itemList = _allPlc.ListUploadInfo;
                if (itemList.Count == 0)
                {
                    currROW = 0;
                }
                else
                {
                    currROW++;
                }
                itemList.Insert(currROW, new AdapterUploadInfo());
                this.dataGridViewThirdSysInfo.RowCount = itemList.Count;
                this.dataGridViewThirdSysInfo.CurrentCell = this.dataGridViewThirdSysInfo.Rows[currROW].Cells[0];
                txt_TextChanged(sender, e);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Inserts an empty upload entry at the current row, moving that row down; with no current
        /// cell it goes to index 0.
        /// </summary>
        private void MenuItemInsertUp_Click(object sender, EventArgs e)
        {
            try
            {
                int currROW = 0;
                if (null != this.dataGridViewThirdSysInfo && this.dataGridViewThirdSysInfo.CurrentCell != null)
                {
                    currROW = this.dataGridViewThirdSysInfo.CurrentCell.RowIndex;
                }
                else
                {
                    currROW = 0;
                }
                List<AdapterUploadInfo> itemList = _allPlc.ListUploadInfo;
                if (itemList.Count >= currROW)
                {
                    itemList.Insert(currROW, new AdapterUploadInfo());
                    this.dataGridViewThirdSysInfo.RowCount = itemList.Count;
                    this.dataGridViewThirdSysInfo.CurrentCell = this.dataGridViewThirdSysInfo.Rows[currROW].Cells[0];
                    txt_TextChanged(sender, e);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Deletes the selected upload entries after confirmation, removing each key from both the
        /// list and the grid.
        /// </summary>
        private void MenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                List<AdapterUploadInfo> itemList = _allPlc.ListUploadInfo;
                if (itemList.Count <= 0)
                {
                    return;
                }
                if (MessageBox.Show(Common.Resource.Resource.makeSureDelete, Common.Resource.Resource.ask,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                Dictionary<int, DataGridViewRow> select = NetCommWnd.GetSelectRow(this.dataGridViewThirdSysInfo);//选择
                // Here the change is flagged before the rows are removed, while the protection
                // delete flags it after.
                if (select.Count > 0)
                {
                    txt_TextChanged(sender, e);
                }
                foreach (KeyValuePair<int, DataGridViewRow> selectedCell in select)
                {
                    itemList.RemoveAt(selectedCell.Key);
                    this.dataGridViewThirdSysInfo.Rows.RemoveAt(selectedCell.Key);
                }
                // Setting RowCount to 0 and then to the list count rebuilds the rows, so every
                // cell is requested again from the list after the deletions.
                this.dataGridViewThirdSysInfo.RowCount = 0;
                this.dataGridViewThirdSysInfo.RowCount = itemList.Count;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Copies the selected upload entries as clones into _listCopyUpload, replacing the
        /// previous copy.
        /// </summary>
        private void MenuItemCopy_Click(object sender, EventArgs e)
        {
            try
            {
                List<AdapterUploadInfo> itemList = _allPlc.ListUploadInfo;
                if (itemList.Count <= 0)
                {
                    return;
                }
                List<int> selectId = NetCommWnd.GetSelectRow(this.dataGridViewThirdSysInfo, true).Keys.ToList();
                if (selectId.Count <= 0)
                {
                    return;
                }
                _listCopyUpload = new List<AdapterUploadInfo>();
                foreach (int index in selectId)
                {
                    _listCopyUpload.Add(itemList[index].Clone());
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Delegates to PasteAdapterUploadInfo with its default mode; unlike the protection paste
        /// items, no try/catch is placed here.
        /// </summary>
        private void MenuItemPaste_Click(object sender, EventArgs e)
        {
            PasteAdapterUploadInfo(dataGridViewThirdSysInfo);
        }

        /// <summary>
        /// Passes false, as ProtectsMenuItemNextLine does for PasteSingleDataWrite, for the
        /// paste-below menu item.
        /// </summary>
        private void MenuItemNextLine_Click(object sender, EventArgs e)
        {
            PasteAdapterUploadInfo(dataGridViewThirdSysInfo, false);
        }
    }
}
