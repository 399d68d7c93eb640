/*
 * Edits the list of TempFollowCustomInfo rows that belongs to one AdapterTempFollowItem, using a
 * grid in virtual mode that stores no values of its own. CellValueNeeded reads each cell from the
 * list returned by GetListTempFollowCustomInfo and CellValuePushed writes edits back into the same
 * objects, so grid row i is always list entry i and RowCount has to be reset to the list count
 * after every insert, delete, paste or clear. SetCurrInfo binds the node and item; until it is
 * called the list is empty and the grid has no rows. The context menu inserts, deletes, copies
 * into a private buffer of clones, pastes and clears, and every change reports through
 * ValueChangedEvent unless _isLoading is set. Handlers are attached to an editing control in
 * EditingControlShowing and removed again in CellEndEdit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Steps
{
    public partial class TempFollowCustomInfoWnd : Form
    {
        /// <summary>
        /// Callback raised after the list changes: inserts, deletes, pastes, clears, dialog edits,
        /// committed cell values and hex text edits. Every caller checks it for null first, so it
        /// may be left unset.
        /// </summary>
        public Action ValueChangedEvent;

        /// <summary>
        /// True from construction until Load and again while SetCurrInfo rebinds the grid. While it
        /// is true, CellValueChanged and Control_TextChanged do not raise ValueChangedEvent, so
        /// filling the grid is not reported as a user edit.
        /// </summary>
        private bool _isLoading = true;

        /// <summary>
        /// SetDataGridViewEnabled reads this only in Load, so the column ReadOnly flags reflect the
        /// value set before the form loads. Menu opening, the input-type cell lock and the three
        /// dialogs read it each time they run.
        /// </summary>
        private bool _enableEdit = true;
        public bool EnableEdit { get => _enableEdit; set => _enableEdit = value; }

        /// <summary>
        /// Used only when the extra-operation cell is double-clicked, where GetListWriteElement
        /// builds the list of PLCs offered to ExtraActionWnd. It must be set before that column is
        /// used.
        /// </summary>
        private Common.AdapterInfo _allPlc = null;
        public Common.AdapterInfo AllPlc { get => _allPlc; set => _allPlc = value; }

        /// <summary>
        /// Set by SetCurrInfo or through CurrNode; _currPlc and _currTempFollow are derived from
        /// it.
        /// </summary>
        private PlcNodeEx _currNode = null;

        public PlcNodeEx CurrNode { get => _currNode; set => _currNode = value; }
        /// <summary>
        /// Returns null when no node is bound instead of failing, so callers only need to check the
        /// result.
        /// </summary>
        private Common.AdapterPlc _currPlc
        {
            get
            {
                if (_currNode == null)
                {
                    return null;
                }
                return _currNode.Plc;
            }
        }
        /// <summary>
        /// Follows the same null chain one step further: null when there is no node or the node has
        /// no Plc.
        /// </summary>
        private Common.AdapterTempFollow _currTempFollow
        {
            get
            {
                if (_currPlc == null)
                {
                    return null;
                }
                return _currPlc.TempFollow;
            }
        }

        /// <summary>
        /// The item whose ListTempFollowCustomInfo feeds the grid. While it is null,
        /// GetListTempFollowCustomInfo returns an empty list, and most handlers return before
        /// touching any row.
        /// </summary>
        private Common.AdapterTempFollowItem _currTempFollowItem = null;

        /// <summary>
        /// Copy buffer filled by MenuItemCopy_Click with clones, so later edits to the source rows
        /// do not change it. Each paste clones again, so pasted rows are independent of each other
        /// and of the buffer. SetCurrInfo does not reset it, so rows copied under one item can be
        /// pasted into another. Only the Clear command empties it.
        /// </summary>
        private List<Common.TempFollowCustomInfo> _listCopyCustomTempFollow = new List<Common.TempFollowCustomInfo>();

        /// <summary>
        /// InitializeComponent has to run first because RefreshLanguage and Init write to the
        /// columns and menu items it creates.
        /// </summary>
        public TempFollowCustomInfoWnd()
        {
            _isLoading = true;
            InitializeComponent();
            RefreshLanguage();
            Init();
        }

        /// <summary>
        /// Applies the edit flag to the columns once the form is loaded, then turns on change
        /// notifications.
        /// </summary>
        private void TempFollowCustomInfoWnd_Load(object sender, EventArgs e)
        {
            SetDataGridViewEnabled(_enableEdit);
            _isLoading = false;
        }

        public void TempFollowCustomInfoWnd_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        /// <summary>
        /// Replaces the designer header and menu texts with resource strings. Later,
        /// SetDataContentTypeColumnHeaderText switches the four frame column headers depending on
        /// the selected row's content type.
        /// </summary>
        private void RefreshLanguage()
        {
            this.colSendHeadBuf.HeaderText = Common.Resource.Resource.ReqHead + "(Hex)";
            this.colSendTailBuf.HeaderText = Common.Resource.Resource.ReqTail + "(Hex)";
            this.colRespLen.HeaderText = Common.Resource.Resource.ResponseFrameLen;
            this.colRespHeadBuf.HeaderText = Common.Resource.Resource.ResponseHeader;
            this.colRespTailBuf.HeaderText = Common.Resource.Resource.ResponseEndOfFrame;
            this.colFactor.HeaderText = Common.Resource.Resource.ChangeRatio;
            this.colOffset.HeaderText = Common.Resource.Resource.ChangeOffset;
            this.colDataContentFormat.HeaderText = Common.Resource.Resource.DataContentFormat;
            this.colInputType.HeaderText = Common.Resource.Resource.StringInputType;
            this.colDataInsertFormat.HeaderText = Common.Resource.Resource.DataInsertFormat;
            this.colCheck.HeaderText = Common.Resource.Resource.Crc;
            this.colExtraOperation.HeaderText = Common.Resource.Resource.ExtraOperation;
            this.MenuItemInsertDown.Text = Common.Resource.Resource.InsertDown;
            this.MenuItemInsertUp.Text = Common.Resource.Resource.InsertUp;
            this.MenuItemDelete.Text = Common.Resource.Resource.delete;
            this.MenuItemCopy.Text = Common.Resource.Resource.copy;
            this.MenuItemPaste.Text = Common.Resource.Resource.paste;
            this.MenuItemNextLine.Text = Common.Resource.Resource.PasteNextLine;
            this.MenuItemClear.Text = Common.Resource.Resource.Clear;
        }

        /// <summary>
        /// Fills both combo columns with display text. CellValueNeeded supplies
        /// Common.AdapterEnum.Text of the stored enum, and CellValuePushed maps the chosen text
        /// back, so the strings listed here and the strings produced there have to match exactly.
        /// Exceptions are logged, and the columns are left with whatever items were already added.
        /// </summary>
        private void Init()
        {
            try
            {
                colDataContentFormat.Items.Clear();
                foreach (Common.AdapterEnum.DataContentTypes dataType in Common.AdapterEnum.DefaultWriteDataContentTypes)
                {
                    colDataContentFormat.Items.Add(Common.AdapterEnum.Text(dataType));
                }

                colInputType.Items.Clear();
                foreach (Common.AdapterEnum.InputTypes inputType in Common.AdapterEnum.DefaultInputTypes)
                {
                    colInputType.Items.Add(Common.AdapterEnum.Text(inputType));
                }

            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Rebinds the grid to a new node and item. RowCount is set to 0 before the new count so
        /// every existing row is removed, and with it any per-cell ReadOnly state from the previous
        /// item. This happens even when the old and new lists have the same length. _isLoading
        /// stays true during the reset so the refill does not raise ValueChangedEvent.
        /// </summary>
        public void SetCurrInfo(PlcNodeEx nodeItem, Common.AdapterTempFollowItem tempFollowItem)
        {
            try
            {
                _isLoading = true;
                _currNode = nodeItem;
                _currTempFollowItem = tempFollowItem;
                dataGridViewCustomProtoInfo.RowCount = 0;
                dataGridViewCustomProtoInfo.RowCount = GetRowCount();
                // When a current cell survives the rebind, the header texts follow that row's
                // content type. A current row past the end of the new list leaves the headers
                // unchanged.
                if(dataGridViewCustomProtoInfo.CurrentCell != null)
                {
                    List<Common.TempFollowCustomInfo> customInfoList = GetListTempFollowCustomInfo();
                    int nCount = customInfoList.Count;
                    if (dataGridViewCustomProtoInfo.CurrentCell.RowIndex >= nCount)
                    {
                        _isLoading = false;
                        return;
                    }
                    Common.TempFollowCustomInfo tempFollowCustomInfo = customInfoList[dataGridViewCustomProtoInfo.CurrentCell.RowIndex];
                    SetDataContentTypeColumnHeaderText(tempFollowCustomInfo.DataContentType);
                }
                _isLoading = false;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The headers are shared by all rows, so they describe only the row that was last clicked,
        /// rebound or switched. Normal shows the request and response labels with a "(Hex)" suffix;
        /// every other type uses the alternative labels without it.
        /// </summary>
        private void SetDataContentTypeColumnHeaderText(Common.AdapterEnum.DataContentTypes t)
        {
            if(t == Common.AdapterEnum.DataContentTypes.Normal)
            {
                colSendHeadBuf.HeaderText = Common.Resource.Resource.ReqHead + "(Hex)";
                colSendTailBuf.HeaderText = Common.Resource.Resource.ReqTail + "(Hex)";
                colRespHeadBuf.HeaderText = Common.Resource.Resource.ResponseHeader;
                colRespTailBuf.HeaderText = Common.Resource.Resource.ResponseEndOfFrame;
            }
            else
            {
                colSendHeadBuf.HeaderText = Common.Resource.Resource.ReqHead;
                colSendTailBuf.HeaderText = Common.Resource.Resource.ReqTail;
                colRespHeadBuf.HeaderText = Common.Resource.Resource.ResHeader;
                colRespTailBuf.HeaderText = Common.Resource.Resource.ResEnd;
            }
        }

        /// <summary>
        /// A Normal row always has its input-type cell locked, whatever the edit flag says. Any
        /// other type follows _enableEdit. CellValueNeeded calls this each time the content-type
        /// cell is fetched, so the lock is reapplied whenever that cell is displayed.
        /// </summary>
        private void SetColumnInputTypeReadOnly(Common.AdapterEnum.DataContentTypes t, int nRow)
        {
            if (t == Common.AdapterEnum.DataContentTypes.Normal)
            {
                dataGridViewCustomProtoInfo.Rows[nRow].Cells[colInputType.Index].ReadOnly = true;
            }
            else
            {
                dataGridViewCustomProtoInfo.Rows[nRow].Cells[colInputType.Index].ReadOnly = !_enableEdit;
            }
        }

        /// <summary>
        /// Clicks on headers give negative indexes and are ignored. A click on a data row only
        /// updates the column header texts to match that row's content type.
        /// </summary>
        private void dataGridViewCustomProtoInfo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                if(_currTempFollowItem == null)
                {
                    return;
                }
                List<Common.TempFollowCustomInfo> customInfoList = GetListTempFollowCustomInfo();
                int nCount = customInfoList.Count;
                if (e.RowIndex >= nCount)
                {
                    return;
                }
                Common.TempFollowCustomInfo tempFollowCustomInfo = customInfoList[e.RowIndex];
                SetDataContentTypeColumnHeaderText(tempFollowCustomInfo.DataContentType);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Only the three read-only summary columns react to a double-click, each opening its own
        /// editor dialog. The dialog gets a clone, so Cancel leaves the row untouched; on OK the
        /// dialog's object replaces the row's. Insert format and check edits notify only when the
        /// dialog reports IsChanged, while the extra-action editor notifies on every OK.
        /// </summary>
        private void dataGridViewCustomProtoInfo_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                if (e.ColumnIndex != colDataInsertFormat.Index
                    && e.ColumnIndex != colCheck.Index
                    && e.ColumnIndex != colExtraOperation.Index)
                {
                    return;
                }

                if (_currTempFollowItem == null)
                {
                    return;
                }
                List<Common.TempFollowCustomInfo> customInfoList = GetListTempFollowCustomInfo();
                int nCount = customInfoList.Count;
                if (e.RowIndex >= nCount)
                {
                    return;
                }
                Common.TempFollowCustomInfo tempFollowCustomInfo = customInfoList[e.RowIndex];
                SetDataContentTypeColumnHeaderText(tempFollowCustomInfo.DataContentType);

                // InvalidateCell makes the grid call CellValueNeeded again, so the summary text is
                // rebuilt from the new InsertFormat.
                if(e.ColumnIndex == colDataInsertFormat.Index)
                {
                    InsertDataFormatWnd winInsertDataFormat = new InsertDataFormatWnd();
                    winInsertDataFormat.EnableEdit = _enableEdit;
                    winInsertDataFormat.InsertFormat = tempFollowCustomInfo.InsertFormat.Clone();
                    if (winInsertDataFormat.ShowDialog() == DialogResult.OK)
                    {
                        tempFollowCustomInfo.InsertFormat = winInsertDataFormat.InsertFormat;
                        if (winInsertDataFormat.IsChanged == true)
                        {
                            dataGridViewCustomProtoInfo.InvalidateCell(e.ColumnIndex, e.RowIndex);
                            if (ValueChangedEvent != null)
                            {
                                ValueChangedEvent();
                            }
                        }
                    }
                }
                else if(e.ColumnIndex == colCheck.Index)
                {
                    AdapterCheckWnd winAdapterCheck = new AdapterCheckWnd(false);
                    winAdapterCheck.EnableEdit = _enableEdit;
                    winAdapterCheck.CheckInfo = tempFollowCustomInfo.CheckInfo.Clone();
                    if (winAdapterCheck.ShowDialog() == DialogResult.OK)
                    {
                        tempFollowCustomInfo.CheckInfo = winAdapterCheck.CheckInfo;
                        if (winAdapterCheck.IsChanged == true)
                        {
                            dataGridViewCustomProtoInfo.InvalidateCell(e.ColumnIndex, e.RowIndex);
                            if (ValueChangedEvent != null)
                            {
                                ValueChangedEvent();
                            }
                        }
                    }
                }
                else if(e.ColumnIndex == colExtraOperation.Index)
                {
                    // The candidate targets for extra actions come from the whole adapter,
                    // filtered against the current PLC. _allPlc has to be set by this point.
                    List<Common.AdapterPlc> listPlc = _allPlc.GetListWriteElement(_currPlc, true);
                    ExtraActionWnd winExtraAction = new ExtraActionWnd(listPlc, tempFollowCustomInfo.ListExtraAction);
                    winExtraAction.EnableEdit = _enableEdit;
                    if (winExtraAction.ShowDialog() == DialogResult.OK)
                    {
                        tempFollowCustomInfo.ListExtraAction = winExtraAction.ListAction;
                        dataGridViewCustomProtoInfo.InvalidateCell(e.ColumnIndex, e.RowIndex);
                        if (ValueChangedEvent != null)
                        {
                            ValueChangedEvent();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Answers the grid's request for one cell by reading the matching property of list entry
        /// RowIndex. The fill column, rows past the end of the list and the unbound case leave
        /// e.Value unset, so those cells show blank. The index column is 1-based: row 0 shows "1".
        /// </summary>
        private void dataGridViewCustomProtoInfo_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0
                    || e.ColumnIndex == colFill.Index)
                {
                    return;
                }
                if (_currTempFollowItem == null)
                {
                    return;
                }
                List<Common.TempFollowCustomInfo> customInfoList = GetListTempFollowCustomInfo();
                int nCount = customInfoList.Count;
                if (e.RowIndex >= nCount)
                {
                    return;
                }
                Common.TempFollowCustomInfo tempFollowCustomInfo = customInfoList[e.RowIndex];
                if (e.ColumnIndex == colIndex.Index)
                {
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else if (e.ColumnIndex == colSendHeadBuf.Index)
                {
                    e.Value = tempFollowCustomInfo.ReqHeadData;
                }
                else if (e.ColumnIndex == colSendTailBuf.Index)
                {
                    e.Value = tempFollowCustomInfo.ReqTailData;
                }
                else if (e.ColumnIndex == colRespHeadBuf.Index)
                {
                    e.Value = tempFollowCustomInfo.RespHeadData;
                }
                else if (e.ColumnIndex == colRespTailBuf.Index)
                {
                    e.Value = tempFollowCustomInfo.RespTailData;
                }
                else if (e.ColumnIndex == colRespLen.Index)
                {
                    e.Value = tempFollowCustomInfo.RespLen;
                }
                else if (e.ColumnIndex == colFactor.Index)
                {
                    e.Value = tempFollowCustomInfo.Factor;
                }
                else if (e.ColumnIndex == colOffset.Index)
                {
                    e.Value = tempFollowCustomInfo.Offset;
                }
                else if (e.ColumnIndex == colDataContentFormat.Index)
                {
                    e.Value = Common.AdapterEnum.Text(tempFollowCustomInfo.DataContentType);
                    //如果是通用 字符串输入方式不能更改
                    SetColumnInputTypeReadOnly(tempFollowCustomInfo.DataContentType, e.RowIndex);
                }
                else if (e.ColumnIndex == colInputType.Index)
                {
                    e.Value = Common.AdapterEnum.Text(tempFollowCustomInfo.InputType);
                }
                else if (e.ColumnIndex == colDataInsertFormat.Index)
                {
                    e.Value = tempFollowCustomInfo.InsertFormat.ToString();
                }
                else if (e.ColumnIndex == colCheck.Index)
                {
                    e.Value = tempFollowCustomInfo.CheckInfo.ToString();
                }
                else if (e.ColumnIndex == colExtraOperation.Index)
                {
                    e.Value = tempFollowCustomInfo.GetExtraActionStr();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Writes one edited cell back into its list entry. A null value becomes an empty string.
        /// RespLen, Factor and Offset are stored as the raw text, so range and format checks come
        /// only from the limit-text columns. The index and fill columns are never written.
        /// </summary>
        private void dataGridViewCustomProtoInfo_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                if (e.ColumnIndex == colIndex.Index
                    || e.ColumnIndex == colFill.Index)
                {
                    return;
                }
                if (_currTempFollowItem == null)
                {
                    return;
                }
                List<Common.TempFollowCustomInfo> customInfoList = GetListTempFollowCustomInfo();
                int nCount = customInfoList.Count;
                if (e.RowIndex >= nCount)
                {
                    return;
                }
                string strValue = string.Empty;
                if (e.Value != null)
                {
                    strValue = e.Value.ToString();
                }
                Common.TempFollowCustomInfo tempFollowCustomInfo = customInfoList[e.RowIndex];
                if (e.ColumnIndex == colSendHeadBuf.Index)
                {
                    tempFollowCustomInfo.ReqHeadData = strValue;
                }
                else if (e.ColumnIndex == colSendTailBuf.Index)
                {
                    tempFollowCustomInfo.ReqTailData = strValue;
                }
                else if (e.ColumnIndex == colRespHeadBuf.Index)
                {
                    tempFollowCustomInfo.RespHeadData = strValue;
                }
                else if (e.ColumnIndex == colRespTailBuf.Index)
                {
                    tempFollowCustomInfo.RespTailData = strValue;
                }
                else if (e.ColumnIndex == colRespLen.Index)
                {
                    tempFollowCustomInfo.RespLen = strValue;
                }
                else if (e.ColumnIndex == colFactor.Index)
                {
                    tempFollowCustomInfo.Factor = strValue;
                }
                else if (e.ColumnIndex == colOffset.Index)
                {
                    tempFollowCustomInfo.Offset = strValue;
                }
                else if (e.ColumnIndex == colDataContentFormat.Index)
                {
                    // The combo text is parsed back into the enum. The field clearing that goes
                    // with a content-type switch has already been done by
                    // comboBoxDataContentFormat_SelectedIndexChanged, before this commit.
                    tempFollowCustomInfo.DataContentType = Common.AdapterEnum.GetDataContentTypes(strValue);
                }
                else if (e.ColumnIndex == colInputType.Index)
                {
                    // Input type is found by comparing display texts. Text that matches none of
                    // the values leaves the stored InputType unchanged.
                    foreach (Common.AdapterEnum.InputTypes inputType in Common.AdapterEnum.DefaultInputTypes)
                    {
                        if (Common.AdapterEnum.Text(inputType) == strValue)
                        {
                            tempFollowCustomInfo.InputType = inputType;
                            break;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Fires once per committed cell and is the usual path that reports typed edits to the
        /// owner. It is ignored while binding.
        /// </summary>
        private void dataGridViewCustomProtoInfo_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (_isLoading == true)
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
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewCustomProtoInfo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void dataGridViewCustomProtoInfo_Scroll(object sender, ScrollEventArgs e)
        {

        }

        private void dataGridViewCustomProtoInfo_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        /// <summary>
        /// Removes the handlers that EditingControlShowing attached. The grid reuses its editing
        /// controls across cells, so without this the same handler would be added again on each
        /// edit and run several times per change, including on cells it was not meant for.
        /// </summary>
        private void dataGridViewCustomProtoInfo_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (txtBoxCellData != null)
                {
                    txtBoxCellData.TextChanged -= HexInputTextChanged;
                    txtBoxCellData = null;
                }
                if (comboBoxDataContentFormat != null)
                {
                    comboBoxDataContentFormat.SelectedIndexChanged -= comboBoxDataContentFormat_SelectedIndexChanged;
                    comboBoxDataContentFormat = null;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The editing controls that currently have handlers attached, kept so CellEndEdit can
        /// detach them.
        /// </summary>
        private CommonCtrl.LimitTextBox txtBoxCellData;
        private ComboBox comboBoxDataContentFormat;
        /// <summary>
        /// Sets up the editing control before it is shown. The four frame columns get an input
        /// pattern chosen from the row's displayed content type: Binary and Ascii rows get the
        /// first pattern below, and every other type, Normal included, gets the
        /// hex-digits-and-whitespace pattern the designer also uses. A TextChanged hook is attached
        /// for live hex formatting.
        /// </summary>
        private void dataGridViewCustomProtoInfo_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                DataGridViewCell cell = dataGridViewCustomProtoInfo.CurrentCell;
                DataGridViewRow row = dataGridViewCustomProtoInfo.Rows[cell.RowIndex];
                if (dataGridViewCustomProtoInfo.CurrentCell is DataGridViewTextBoxCell)
                {
                    if (cell.ColumnIndex == colRespHeadBuf.Index
                        || cell.ColumnIndex == colRespTailBuf.Index
                        || cell.ColumnIndex == colSendHeadBuf.Index
                        || cell.ColumnIndex == colSendTailBuf.Index)
                    {
                        txtBoxCellData = e.Control as CommonCtrl.LimitTextBox;
                        string strDataContentFormatType = String.Empty;
                        if (row.Cells[colDataContentFormat.Index].Value != null)
                        {
                            strDataContentFormatType = row.Cells[colDataContentFormat.Index].Value.ToString();
                        }
                        Common.AdapterEnum.DataContentTypes type = Common.AdapterEnum.GetDataContentTypes(strDataContentFormatType);
                        if (type == Common.AdapterEnum.DataContentTypes.Binary
                            || type == Common.AdapterEnum.DataContentTypes.Ascii)
                        {
                            txtBoxCellData.RegexValue = "^[\\x00 -\\x7F]+$";
                            txtBoxCellData.TextInputType = CommonCtrl.LimitTextBox.InputType.AsciiString;
                        }
                        else
                        {
                            txtBoxCellData.RegexValue = "^[0-9A-Fa-f\\s]+$";
                            txtBoxCellData.TextInputType = CommonCtrl.LimitTextBox.InputType.AsciiString;
                        }
                        txtBoxCellData.TextChanged += HexInputTextChanged;
                    }
                }
                else if (dataGridViewCustomProtoInfo.CurrentCell is DataGridViewComboBoxCell)
                {
                    // The content-type combo is hooked at selection time, so fields can be cleared
                    // as soon as the user picks a type, before the value is committed through
                    // CellValuePushed.
                    if(cell.ColumnIndex == colDataContentFormat.Index)
                    {
                        comboBoxDataContentFormat = e.Control as ComboBox;
                        if(comboBoxDataContentFormat == null)
                        {
                            return;
                        }
                        comboBoxDataContentFormat.SelectedIndexChanged += comboBoxDataContentFormat_SelectedIndexChanged;
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Cancels the menu when editing is off, when no item is bound, or when the pointer is over
        /// the column headers (pointer Y in grid coordinates is less than the header height).
        /// Delete and Clear need at least one row. Both paste commands need a non-empty copy
        /// buffer, and plain Paste must also pass Rs485Edit.GetPasteEnabled for the current grid
        /// state.
        /// </summary>
        private void MenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (_enableEdit == false || _currTempFollowItem == null)
                {
                    e.Cancel = true;
                    return;
                }
                if(dataGridViewCustomProtoInfo.PointToClient(Control.MousePosition).Y < dataGridViewCustomProtoInfo.ColumnHeadersHeight)
                {
                    e.Cancel = true;
                    return;
                }
                int nRowCnt = GetRowCount();
                if (nRowCnt == 0)
                {
                    MenuItemDelete.Enabled = false;
                    MenuItemClear.Enabled = false;
                }
                else
                {
                    MenuItemDelete.Enabled = true;
                    MenuItemClear.Enabled = true;
                }

                if (_listCopyCustomTempFollow == null || _listCopyCustomTempFollow.Count <= 0)
                {
                    MenuItemPaste.Enabled = false;
                    MenuItemNextLine.Enabled = false;
                }
                else
                {
                    MenuItemPaste.Enabled = Rs485Edit.GetPasteEnabled(dataGridViewCustomProtoInfo);
                    MenuItemNextLine.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Adds an empty entry below the current row and makes it current. Example: current row 2
        /// in a 5-row list gives an insert at 3, the grid grows to 6 rows and row 3 becomes
        /// current. An empty list always inserts at 0. With no current cell in a non-empty list,
        /// the new row goes to index 1.
        /// </summary>
        private void MenuItemInsertDown_Click(object sender, EventArgs e)
        {
            try
            {
                int currRow = 0;
                if (dataGridViewCustomProtoInfo != null && dataGridViewCustomProtoInfo.CurrentCell != null)
                {
                    currRow = dataGridViewCustomProtoInfo.CurrentCell.RowIndex;
                }
                List<Common.TempFollowCustomInfo> customInfoList = GetListTempFollowCustomInfo();
                if (customInfoList.Count == 0)
                {
                    currRow = 0;
                }
                else
                {
                    currRow = currRow + 1;
                }
                customInfoList.Insert(currRow, new Common.TempFollowCustomInfo());

                dataGridViewCustomProtoInfo.RowCount = GetRowCount();
                dataGridViewCustomProtoInfo.CurrentCell = dataGridViewCustomProtoInfo.Rows[currRow].Cells[0];
                if (ValueChangedEvent != null)
                {
                    ValueChangedEvent();
                }

            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Adds an empty entry at the current row, pushing that row down, and keeps the selection
        /// on the new entry. Example: current row 2 gives an insert at 2, and the old row 2 moves
        /// to 3. The Count &gt;= currRow check keeps the index within what List.Insert accepts,
        /// where an index equal to Count appends.
        /// </summary>
        private void MenuItemInsertUp_Click(object sender, EventArgs e)
        {
            try
            {
                int currRow = 0;
                if (dataGridViewCustomProtoInfo != null && dataGridViewCustomProtoInfo.CurrentCell != null)
                {
                    currRow = dataGridViewCustomProtoInfo.CurrentCell.RowIndex;
                }
                List<Common.TempFollowCustomInfo> customInfoList = GetListTempFollowCustomInfo();
                if (customInfoList.Count >= currRow)
                {
                    customInfoList.Insert(currRow, new Common.TempFollowCustomInfo());

                    dataGridViewCustomProtoInfo.RowCount = GetRowCount();
                    dataGridViewCustomProtoInfo.CurrentCell = dataGridViewCustomProtoInfo.Rows[currRow].Cells[0];
                    if (ValueChangedEvent != null)
                    {
                        ValueChangedEvent();
                    }
                }

            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Asks for confirmation, then removes every row that NetCommWnd.GetSelectRow reports,
        /// taking each one out of the list and out of the grid by its key. RowCount is then set to
        /// the list count again, so the grid and the list agree. The change is reported only when
        /// at least one row was selected.
        /// </summary>
        private void MenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                List<Common.TempFollowCustomInfo> customInfoList = GetListTempFollowCustomInfo();
                if (customInfoList.Count <= 0)
                {
                    return;
                }
                DialogResult result = MessageBox.Show(Common.Resource.Resource.makeSureDelete, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result != DialogResult.Yes)
                {
                    return;
                }
                Dictionary<int, DataGridViewRow> dictSelRow = NetCommWnd.GetSelectRow(dataGridViewCustomProtoInfo, false);

                foreach (KeyValuePair<int, DataGridViewRow> item in dictSelRow)
                {
                    customInfoList.RemoveAt(item.Key);
                    dataGridViewCustomProtoInfo.Rows.RemoveAt(item.Key);
                }

                dataGridViewCustomProtoInfo.RowCount = GetRowCount();

                if (dictSelRow.Count > 0)
                {
                    if (ValueChangedEvent != null)
                    {
                        ValueChangedEvent();
                    }
                }

            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Replaces the copy buffer with clones of the selected rows, in the order the selection
        /// keys are returned. If nothing is selected, the earlier buffer is kept.
        /// </summary>
        private void MenuItemCopy_Click(object sender, EventArgs e)
        {
            try
            {
                List<Common.TempFollowCustomInfo> customInfoList = GetListTempFollowCustomInfo();
                if (customInfoList.Count <= 0)
                {
                    return;
                }
                List<int> listRow = NetCommWnd.GetSelectRow(dataGridViewCustomProtoInfo, true).Keys.ToList();
                if (listRow.Count <= 0)
                {
                    return;
                }
                _listCopyCustomTempFollow = new List<Common.TempFollowCustomInfo>();
                foreach (int nRow in listRow)
                {
                    _listCopyCustomTempFollow.Add(customInfoList[nRow].Clone());
                }


            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Overwrites rows with clones of the buffer, starting at the first selected row (bCurrent)
        /// or just after the last selected one, and appends rows where the list runs out. Example:
        /// a 4-row list, a 3-row buffer and rows 2–3 selected. With bCurrent, rows 2 and 3 are
        /// replaced and one row is appended, giving 5 rows. With next-line paste, rows 4–6 are
        /// appended, giving 7 rows. With no selection, pasting starts at row 0. The pasted range
        /// ends selected, with its last row current. Whichever grid is passed in, the data always
        /// comes from the current item's list.
        /// </summary>
        public void PasteTempFollowCustomInfo(DataGridView dataGridView, bool bCurrent = true)
        {
            try
            {
                List<int> listRow = NetCommWnd.GetSelectRow(dataGridView, true).Keys.ToList();
                if (_listCopyCustomTempFollow == null || _listCopyCustomTempFollow.Count <= 0)
                {
                    return;
                }

                List<Common.TempFollowCustomInfo> customInfoList = GetListTempFollowCustomInfo();
                int nCurrRow = 0;
                if (listRow.Count > 0)
                {
                    if (bCurrent == true)
                    {
                        nCurrRow = listRow.First();
                    }
                    else
                    {
                        nCurrRow = listRow.Last() + 1;
                    }
                }
                int nCopyRowCnt = _listCopyCustomTempFollow.Count;
                int nInsertLastRow = nCurrRow + nCopyRowCnt - 1;
                for (int i = nCurrRow, j = 0; i <= nInsertLastRow; ++i, ++j)
                {
                    if (customInfoList.Count > i)
                    {
                        customInfoList[i] = _listCopyCustomTempFollow[j].Clone();
                    }
                    else
                    {
                        customInfoList.Add(_listCopyCustomTempFollow[j].Clone());
                    }
                }

                dataGridView.RowCount = GetRowCount();
                dataGridView.CurrentCell = dataGridView.Rows[nInsertLastRow].Cells[0];
                for (int i = nCurrRow; i <= nInsertLastRow; i++)
                {
                    dataGridView.Rows[i].Selected = true;
                }

                if (ValueChangedEvent != null)
                {
                    ValueChangedEvent();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Pastes over the selection, starting at its first row.
        /// </summary>
        private void MenuItemPaste_Click(object sender, EventArgs e)
        {
            try
            {
                PasteTempFollowCustomInfo(dataGridViewCustomProtoInfo);

            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Pastes starting just after the last selected row.
        /// </summary>
        private void MenuItemNextLine_Click(object sender, EventArgs e)
        {
            try
            {
                PasteTempFollowCustomInfo(dataGridViewCustomProtoInfo, false);

            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Reports the change before emptying the list, and only when there was something to
        /// remove. It also empties the copy buffer, so both paste commands are disabled afterwards
        /// until the next copy.
        /// </summary>
        private void MenuItemClear_Click(object sender, EventArgs e)
        {
            try
            {
                List<Common.TempFollowCustomInfo> customInfoList = GetListTempFollowCustomInfo();
                if (customInfoList.Count > 0)
                {
                    if(ValueChangedEvent != null)
                    {
                        ValueChangedEvent();
                    }
                }
                customInfoList.Clear();
                _listCopyCustomTempFollow.Clear();
                dataGridViewCustomProtoInfo.RowCount = 0;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Reformats text typed into a frame column, but only for Normal rows; other content types
        /// return before any change. The text is rebuilt with HexStrEmptyFormat. The caret is moved
        /// to the formatted length of the text that was left of it, and 2 further when that length
        /// is positive and even and non-blank text remains to its right. The change is then
        /// reported through Control_TextChanged. With no current cell, the content-type check is
        /// skipped and the text is still reformatted.
        /// </summary>
        private void HexInputTextChanged(object sender, EventArgs e)
        {
            try
            {
                if(dataGridViewCustomProtoInfo.CurrentCell != null)
                {
                    DataGridViewRow row = dataGridViewCustomProtoInfo.Rows[dataGridViewCustomProtoInfo.CurrentCell.RowIndex];
                    
                    string strContentFormatType = string.Empty;
                    if (row.Cells[colDataContentFormat.Index].Value != null)
                    {
                        strContentFormatType = row.Cells[colDataContentFormat.Index].Value.ToString();
                    }
                    Common.AdapterEnum.DataContentTypes dataContentFormat = Common.AdapterEnum.GetDataContentTypes(strContentFormatType);
                    if (dataContentFormat != Common.AdapterEnum.DataContentTypes.Normal)
                    {
                        return;
                    }
                }

                CommonCtrl.LimitTextBox txt = sender as CommonCtrl.LimitTextBox;
                if(txt == null)
                {
                    return;
                }
                int nSelStart = txt.SelectionStart;
                string leftStr = Common.AdapterConvert.HexStrEmptyFormat(txt.Text.Substring(0, nSelStart));
                string rightStr = txt.Text.Substring(nSelStart);
                string strConvert = Common.AdapterConvert.HexStrEmptyFormat(txt.Text);
                nSelStart = leftStr.Length;
                if(nSelStart > 0 && nSelStart % 2 == 0 && !string.IsNullOrWhiteSpace(rightStr))
                {
                    nSelStart += 2;
                }
                txt.Text = strConvert;
                txt.SelectionStart = nSelStart;
                Control_TextChanged(sender, new EventArgs());
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Handles a content-type switch on the current row as soon as it is selected, reading the
        /// combo text because the new value has not yet been pushed into the list. Moving away from
        /// Normal, or onto Normal, clears the four frame fields. Moving onto Normal also resets
        /// InputType to Binary. A switch between two non-Normal types keeps the data. Headers and
        /// the input-type lock then follow the new type.
        /// </summary>
        private void comboBoxDataContentFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBox comboBox = sender as ComboBox;
                if(comboBox == null)
                {
                    return;
                }
                if(dataGridViewCustomProtoInfo.CurrentCell != null)
                {
                    if(_currTempFollowItem == null)
                    {
                        return;
                    }
                    List<Common.TempFollowCustomInfo> customInfoList = GetListTempFollowCustomInfo();
                    int nCount = customInfoList.Count;
                    int nCurrRow = dataGridViewCustomProtoInfo.CurrentCell.RowIndex;
                    if (nCurrRow >= nCount)
                    {
                        return;
                    }
                    Common.AdapterEnum.DataContentTypes t = Common.AdapterEnum.GetDataContentTypes(comboBox.Text);
                    if(customInfoList[nCurrRow].DataContentType != t)
                    {
                        if (customInfoList[nCurrRow].DataContentType == Common.AdapterEnum.DataContentTypes.Normal)
                        {
                            customInfoList[nCurrRow].ReqHeadData = string.Empty;
                            customInfoList[nCurrRow].ReqTailData = string.Empty;
                            customInfoList[nCurrRow].RespHeadData = string.Empty;
                            customInfoList[nCurrRow].RespTailData = string.Empty;

                            dataGridViewCustomProtoInfo.InvalidateCell(colSendHeadBuf.Index, nCurrRow);
                            dataGridViewCustomProtoInfo.InvalidateCell(colSendTailBuf.Index, nCurrRow);
                            dataGridViewCustomProtoInfo.InvalidateCell(colRespHeadBuf.Index, nCurrRow);
                            dataGridViewCustomProtoInfo.InvalidateCell(colRespTailBuf.Index, nCurrRow);
                        }
                        else if(t == Common.AdapterEnum.DataContentTypes.Normal)
                        {
                            customInfoList[nCurrRow].ReqHeadData = string.Empty;
                            customInfoList[nCurrRow].ReqTailData = string.Empty;
                            customInfoList[nCurrRow].RespHeadData = string.Empty;
                            customInfoList[nCurrRow].RespTailData = string.Empty;
                            customInfoList[nCurrRow].InputType = Common.AdapterEnum.InputTypes.Binary;

                            dataGridViewCustomProtoInfo.InvalidateCell(colSendHeadBuf.Index, nCurrRow);
                            dataGridViewCustomProtoInfo.InvalidateCell(colSendTailBuf.Index, nCurrRow);
                            dataGridViewCustomProtoInfo.InvalidateCell(colRespHeadBuf.Index, nCurrRow);
                            dataGridViewCustomProtoInfo.InvalidateCell(colRespTailBuf.Index, nCurrRow);
                            dataGridViewCustomProtoInfo.InvalidateCell(colInputType.Index, nCurrRow);
                        }
                        SetDataContentTypeColumnHeaderText(t);
                        SetColumnInputTypeReadOnly(t, nCurrRow);
                    }
                }

            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Same gated notification as CellValueChanged, used after hex formatting rewrites the text
        /// of an editing control.
        /// </summary>
        private void Control_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (_isLoading == true)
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
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// The grid's row count is always taken from the list, never kept separately.
        /// </summary>
        private int GetRowCount()
        {
            List<Common.TempFollowCustomInfo> customInfoList = GetListTempFollowCustomInfo();
            if (customInfoList != null)
            {
                return customInfoList.Count;
            }
            return 0;
        }

        /// <summary>
        /// Gives the handlers the current item's list. When no item is bound, a fresh empty list is
        /// returned, so handlers see zero rows and anything added to that list is not kept.
        /// </summary>
        private List<Common.TempFollowCustomInfo> GetListTempFollowCustomInfo()
        {
            try
            {
                List<Common.TempFollowCustomInfo> listCustomInfo = new List<Common.TempFollowCustomInfo>();

                if (_currTempFollowItem != null)
                {
                    listCustomInfo = _currTempFollowItem.ListTempFollowCustomInfo;
                }
                return listCustomInfo;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
            return new List<Common.TempFollowCustomInfo>();
        }
        /// <summary>
        /// Locks or unlocks the directly editable columns. The index, summary and fill columns are
        /// always read-only from the designer. The input-type column is locked per cell by
        /// SetColumnInputTypeReadOnly.
        /// </summary>
        private void SetDataGridViewEnabled(bool bEnabled)
        {
            try
            {
                colSendHeadBuf.ReadOnly = !bEnabled;
                colSendTailBuf.ReadOnly = !bEnabled;
                colRespLen.ReadOnly = !bEnabled;
                colRespHeadBuf.ReadOnly = !bEnabled;
                colRespTailBuf.ReadOnly = !bEnabled;
                colDataContentFormat.ReadOnly = !bEnabled;
                colFactor.ReadOnly = !bEnabled;
                colOffset.ReadOnly = !bEnabled;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Empties only the grid display; the bound item and its list stay as they are.
        /// </summary>
        public void ResetCtrolValue()
        {
            dataGridViewCustomProtoInfo.RowCount = 0;
        }

        /// <summary>
        /// Commits any edit in progress, which runs CellValuePushed and stores the value in the
        /// list. Callers should do this before reading the item.
        /// </summary>
        public void EndEdit()
        {
            dataGridViewCustomProtoInfo.EndEdit();
        }
        /// <summary>
        /// Repaints the grid, which fetches each visible cell again through CellValueNeeded, so
        /// changes made to the list elsewhere become visible.
        /// </summary>
        public void RefreshDataGridViewCellAction()
        {
            dataGridViewCustomProtoInfo.Invalidate();
        }
    }
}
