/*
 * Edits the custom write messages held by the current node's PLC write adapter in an upper grid,
 * and the value entries of one selected message in a lower grid. Both grids run in virtual mode:
 * cell reads and commits go through the CellValueNeeded and CellValuePushed handlers straight to
 * the model lists, and row counts are set from list counts. The host calls SetCurrInfo with a
 * node, and clicking, inserting or pasting an upper row calls SetWriteCustomMsg, which repoints
 * the lower grid. The _isLoading flag mutes change events during these reloads, and edits are
 * reported through three Action fields. Row copy and paste use in-memory cloned buffers, while
 * column copy and paste use the clipboard.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Steps
{
    public partial class WriteCustomMsgWnd : Form
    {
        /// <summary>
        /// Stored only; the setter does not touch the grids. Column read-only state is applied from
        /// it once in the Load handler. The context menus, the two dialogs and the input-type cell
        /// read it each time they are used, so a change after Load reaches only those.
        /// </summary>
        public bool EnableEdit
        {
            set { _enableEdit = value; }
            get { return _enableEdit; }
        }

        /// <summary>
        /// Raised after any edit in either grid, including inserts, deletes, pastes, clears, dialog
        /// changes and typed hex text. The cell-change and text-change paths skip it while
        /// _isLoading is set.
        /// </summary>
        public Action ValueChangedEvent;
        /// <summary>
        /// Raised only from the upper grid's CellValueChanged handler, next to ValueChangedEvent,
        /// when a message cell is committed outside a reload.
        /// </summary>
        public Action ElementChangedEvent;
        /// <summary>
        /// Raised when upper-grid messages are removed: by Delete only if some row was removed, and
        /// by Clear. Lower-grid deletions do not raise it.
        /// </summary>
        public Action DeleteElementEvent;
        /// <summary>
        /// True from the start of the constructor until Load, and while SetCurrInfo,
        /// SetWriteCustomMsg and SetDataContentTypeColumnHeaderText run, so row-count resets and
        /// header changes do not report edits. It is a plain flag, not a counter: each of those
        /// methods sets it false when it finishes, even when called from inside another.
        /// </summary>
        private bool _isLoading;
        /// <summary>
        /// Set only by SetCurrInfo. The two properties below derive the PLC and its write adapter
        /// from it on every access, so nothing is cached.
        /// </summary>
        private PlcNodeEx _currNode;
        /// <summary>
        /// Null when no node is set. The upper context menu refuses to open while this is null.
        /// </summary>
        private Common.AdapterPlc _currPlc
        {
            get
            {
                if (_currNode != null)
                    return _currNode.Plc;
                return null;
            }
        }
        /// <summary>
        /// Null when either the node or its PLC is missing. In that case GetListWriteCustomMsg, and
        /// through it every upper-grid handler, falls back to an empty list.
        /// </summary>
        private Common.AdapterPlcWrite _currPlcWrite
        {
            get
            {
                if (_currPlc != null)
                    return _currPlc.PlcWrite;
                return null;
            }
        }
        /// <summary>
        /// The message whose ListValue fills the lower grid, or null when none is selected.
        /// SetWriteCustomMsg is the setter used throughout. The lower context menu cancels while it
        /// is null, and of the lower menu handlers only Copy checks it again itself.
        /// </summary>
        private Common.WriteCustomMsg _currWriteCustomMsg;
        /// <summary>
        /// Editing control of the upper grid while a request, response or initial-value cell is
        /// being edited. EditingControlShowing sets it and attaches HexInputTextChanged;
        /// CellEndEdit detaches the handler and clears it.
        /// </summary>
        private CommonCtrl.LimitTextBox txtBoxCellData;
        /// <summary>
        /// Combo editing control of the content-format cell during an edit. It holds the
        /// SelectedIndexChanged subscription from EditingControlShowing until CellEndEdit.
        /// </summary>
        private ComboBox comboBoxDataContentFormat;
        private bool _enableEdit = true;
        /// <summary>
        /// Row copy buffer for the upper grid. Entries are clones taken at copy time and are cloned
        /// again on each paste, so the buffer can be pasted many times without pasted rows sharing
        /// objects with it or with each other.
        /// </summary>
        private List<Common.WriteCustomMsg> _listCopyCustomMsg = new List<Common.WriteCustomMsg>();
        /// <summary>
        /// Row copy buffer for the lower grid, cloned the same way. It is not cleared when another
        /// message is selected, so entries copied from one message can be pasted into another.
        /// </summary>
        private List<Common.SingleDataWrite> _listCopySingleDataWrite = new List<Common.SingleDataWrite>();
        /// <summary>
        /// Maps a column copy or paste submenu item's Name, of the form "&lt;parent menu
        /// name&gt;-&lt;column header&gt;", to the grid and column index it acts on.
        /// InitColCopyMenuItemAdd fills it; the click handler and the menu-opening handler read it.
        /// </summary>
        private Dictionary<string, Tuple<DataGridView, int>> _dicSubMenu = new Dictionary<string, Tuple<DataGridView, int>>();

        /// <summary>
        /// Order matters here. _isLoading is raised before any control exists, so events fired
        /// while the controls are built report nothing. RefreshLanguage must run before Init
        /// because InitColCopyMenuItemAdd finds columns by comparing header text with the Name
        /// resource, and colName only carries that text once RefreshLanguage replaces its designer
        /// header.
        /// </summary>
        public WriteCustomMsgWnd()
        {
            _isLoading = true;
            this.InitializeComponent();
            this.RefreshLanguage();
            this.Init();
        }

        /// <summary>
        /// Applies the stored edit state to the column read-only flags, then ends the loading phase
        /// begun in the constructor so that later commits raise change events.
        /// </summary>
        private void WriteCustomMsgWnd_Load(object sender, EventArgs e)
        {
            SetDataGridViewEnabled(_enableEdit);
            _isLoading = false;
        }

        public void WriteCustomMsgWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            
        }

        /// <summary>
        /// Replaces the designer header and menu texts with resource strings. The request head,
        /// request tail and initial-value headers get a "(Hex)" suffix.
        /// SetDataContentTypeColumnHeaderText later rewrites these and the two response headers for
        /// the selected message's type.
        /// </summary>
        private void RefreshLanguage()
        {
            colName.HeaderText = Common.Resource.Resource.Name;
            colReqHeadData.HeaderText = Common.Resource.Resource.ReqHead + "(Hex)";
            colReqTailData.HeaderText = Common.Resource.Resource.ReqTail + "(Hex)";
            colRespHead.HeaderText = Common.Resource.Resource.ResponseHeader;
            colRespTail.HeaderText = Common.Resource.Resource.ResponseEndOfFrame;
            colRespLen.HeaderText = Common.Resource.Resource.ResponseFrameLen;
            colFactor.HeaderText = Common.Resource.Resource.ChangeRatio;
            colOffset.HeaderText = Common.Resource.Resource.ChangeOffset;
            colDataContentFormat.HeaderText = Common.Resource.Resource.DataContentFormat;
            colDataInsertFormat.HeaderText = Common.Resource.Resource.DataInsertFormat;
            colCheck.HeaderText = Common.Resource.Resource.Crc;
            colInputType.HeaderText = Common.Resource.Resource.StringInputType;
            colLevelIndex.HeaderText = Common.Resource.Resource.floorID;
            colInitValue.HeaderText = Common.Resource.Resource.InitialValue + "(Hex)";
            colStart.HeaderText = Common.Resource.Resource.StartBit;

            MenuItemInsertDown.Text = Common.Resource.Resource.InsertDown;
            MenuItemInsertUp.Text = Common.Resource.Resource.InsertUp;
            MenuItemDelete.Text = Common.Resource.Resource.delete;
            MenuItemCopy.Text = Common.Resource.Resource.copy;
            MenuItemPaste.Text = Common.Resource.Resource.paste;
            MenuItemNextLine.Text = Common.Resource.Resource.PasteNextLine;
            MenuItemClear.Text = Common.Resource.Resource.Clear;

            WriteValueMenuItemInsertDown.Text = Common.Resource.Resource.InsertDown;
            WriteValueMenuItemInsertUp.Text = Common.Resource.Resource.InsertUp;
            WriteValueMenuItemDelete.Text = Common.Resource.Resource.delete;
            WriteValueMenuItemCopy.Text = Common.Resource.Resource.copy;
            WriteValueMenuItemPaste.Text = Common.Resource.Resource.paste;
            WriteValueMenuItemNextLine.Text = Common.Resource.Resource.PasteNextLine;
            WriteValueMenuItemClear.Text = Common.Resource.Resource.Clear;

            // The column copy and paste parent texts double as mode markers: the submenu click
            // handler compares its owner's Text with ColCopy to decide whether to copy or paste.
            MenuItemColCopy.Text = Common.Resource.Resource.ColCopy;
            MenuItemColPaste.Text = Common.Resource.Resource.ColPaste;
        }

        /// <summary>
        /// Fills the two combo columns with the display text of each default content type and input
        /// type. CellValueNeeded and CellValuePushed convert between those texts and enum values
        /// through AdapterEnum. A model value whose text is missing from these items raises the
        /// grid's DataError event, which is handled silently.
        /// </summary>
        private void Init()
        {
            // Clearing first keeps a repeated call from listing every type twice.
            colDataContentFormat.Items.Clear();
            foreach (Common.AdapterEnum.DataContentTypes type in Common.AdapterEnum.DefaultWriteDataContentTypes)
            {
                colDataContentFormat.Items.Add(Common.AdapterEnum.Text(type));
            }
            colInputType.Items.Clear();
            foreach (Common.AdapterEnum.InputTypes type in Common.AdapterEnum.DefaultInputTypes)
            {
                colInputType.Items.Add(Common.AdapterEnum.Text(type));
            }
            InitColCopyMenuItemAdd();
        }

        /// <summary>
        /// Entry point from the host. It points the form at a node's PLC, reloads the upper grid
        /// and fills the lower grid from whatever upper row is current. _isLoading is set for the
        /// duration so the reload does not report edits.
        /// </summary>
        public void SetCurrInfo(PlcNodeEx nodeItem)
        {
            try
            {
                _isLoading = true;
                _currNode = nodeItem;
                _currWriteCustomMsg = null;
                // Dropping to zero rows before setting the real count makes the virtual-mode grid
                // ask CellValueNeeded again for every row. This holds even when the new node has
                // as many messages as the old one.
                dataGridViewCustomWriteInfoGroup.RowCount = 0;
                dataGridViewCustomWriteInfoGroup.RowCount = GetRowCount();

                // The lower grid is emptied here. It is refilled below only if a current upper row
                // maps to a message.
                dataGridViewWriteValue.RowCount = 0;

                // After the row reset the grid may still hold, or pick, a current cell. Only then
                // is a message selected for the lower grid; otherwise _currWriteCustomMsg stays
                // null from above.
                if (dataGridViewCustomWriteInfoGroup.CurrentCell != null)
                {
                    var listCustomMsg = GetListWriteCustomMsg();
                    int nCurrCtrlCount = listCustomMsg.Count;
                    // A current row past the end of the list leaves the lower grid empty;
                    // _isLoading is cleared before this early return.
                    if (dataGridViewCustomWriteInfoGroup.CurrentCell.RowIndex >= nCurrCtrlCount)
                    {
                        _isLoading = false;
                        return;
                    }

                    _currWriteCustomMsg = listCustomMsg[dataGridViewCustomWriteInfoGroup.CurrentCell.RowIndex];
                    // The header texts follow the selected message's content type before its
                    // values are shown.
                    this.SetDataContentTypeColumnHeaderText(_currWriteCustomMsg.DataContentType);
                    this.SetWriteCustomMsg(_currWriteCustomMsg);
                }
                _isLoading = false;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The headers follow one message, the selected one, although every row shares them. For
        /// Hex, the request head, request tail and initial-value headers carry "(Hex)" and the
        /// response headers use ResponseHeader and ResponseEndOfFrame. Any other type drops the
        /// suffix and uses ResHeader and ResEnd for the response headers.
        /// </summary>
        private void SetDataContentTypeColumnHeaderText(Common.AdapterEnum.DataContentTypes t)
        {
            _isLoading = true;
            if (t == Common.AdapterEnum.DataContentTypes.Hex)
            {
                this.colReqHeadData.HeaderText = Common.Resource.Resource.ReqHead + "(Hex)";
                this.colReqTailData.HeaderText = Common.Resource.Resource.ReqTail + "(Hex)";
                this.colRespHead.HeaderText = Common.Resource.Resource.ResponseHeader;
                this.colRespTail.HeaderText = Common.Resource.Resource.ResponseEndOfFrame;
                this.colInitValue.HeaderText = Common.Resource.Resource.InitialValue + "(Hex)";
            }
            else
            {
                this.colReqHeadData.HeaderText = Common.Resource.Resource.ReqHead;
                this.colReqTailData.HeaderText = Common.Resource.Resource.ReqTail;
                this.colRespHead.HeaderText = Common.Resource.Resource.ResHeader;
                this.colRespTail.HeaderText = Common.Resource.Resource.ResEnd;
                this.colInitValue.HeaderText = Common.Resource.Resource.InitialValue;
            }
            _isLoading = false;
        }

        /// <summary>
        /// Makes one row's input-type cell read-only for Hex messages regardless of edit state; for
        /// other types it is editable only when editing is enabled. It is called each time the
        /// content-format cell's value is requested, so the lock follows the row's type whenever
        /// the row is repainted. The combo handler also calls it right after a type change.
        /// </summary>
        private void SetColumnInputTypeReadOnly(Common.AdapterEnum.DataContentTypes t, int nRow)
        {
            if (t == Common.AdapterEnum.DataContentTypes.Hex)
            {
                this.dataGridViewCustomWriteInfoGroup.Rows[nRow].Cells[colInputType.Index].ReadOnly = true;
            }
            else
            {
                this.dataGridViewCustomWriteInfoGroup.Rows[nRow].Cells[colInputType.Index].ReadOnly = (!_enableEdit);
            }
        }

        /// <summary>
        /// Builds the column copy and column paste submenus. Only columns whose header text equals
        /// the Name resource get entries; the name column qualifies once RefreshLanguage has set
        /// its header. Each such column gets one copy item and one paste item, both sharing a
        /// handler and both registered in _dicSubMenu under their generated names.
        /// </summary>
        private void InitColCopyMenuItemAdd()
        {
            try
            {
                // Clearing the submenus lets the method be rerun. The dictionary assignments below
                // overwrite entries with the same name instead of throwing.
                this.MenuItemColCopy.DropDownItems.Clear();
                this.MenuItemColPaste.DropDownItems.Clear();

                int nColCount = this.dataGridViewCustomWriteInfoGroup.ColumnCount;
                for (int i = 0; i < nColCount; i++)
                {
                    var col = this.dataGridViewCustomWriteInfoGroup.Columns[i];
                    if (col.HeaderText.Equals(Common.Resource.Resource.Name))
                    {
                        ToolStripMenuItem itemCopy = new ToolStripMenuItem();
                        // Names are unique per parent and header: a header "X" yields
                        // "MenuItemColCopy-X" here and "MenuItemColPaste-X" for the paste item.
                        itemCopy.Name = string.Format("{0}-{1}", this.MenuItemColCopy.Name, col.HeaderText);
                        itemCopy.Text = col.HeaderText;
                        itemCopy.Click += new EventHandler(this.ColCopyPasteMenuItemAddSub_Click);
                        this.MenuItemColCopy.DropDownItems.Add(itemCopy);
                        this._dicSubMenu[itemCopy.Name] = new Tuple<DataGridView, int>(this.dataGridViewCustomWriteInfoGroup, col.Index);

                        ToolStripMenuItem itemPaste = new ToolStripMenuItem();
                        itemPaste.Name = string.Format("{0}-{1}", this.MenuItemColPaste.Name, col.HeaderText);
                        itemPaste.Text = col.HeaderText;
                        itemPaste.Click += new EventHandler(this.ColCopyPasteMenuItemAddSub_Click);
                        this.MenuItemColPaste.DropDownItems.Add(itemPaste);
                        this._dicSubMenu[itemPaste.Name] = new Tuple<DataGridView, int>(this.dataGridViewCustomWriteInfoGroup, col.Index);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Handles both column copy and column paste, choosing by the parent menu's text. Copy
        /// reads every row's cell and paste writes cell values. In virtual mode reading Value
        /// raises CellValueNeeded and setting it raises CellValuePushed, so both directions go
        /// straight through the model list.
        /// </summary>
        private void ColCopyPasteMenuItemAddSub_Click(object sender, EventArgs e)
        {
            try
            {
                var item = sender as ToolStripMenuItem;
                // An item not registered by InitColCopyMenuItemAdd is ignored.
                if (item == null || !this._dicSubMenu.ContainsKey(item.Name))
                    return;
                var tu = this._dicSubMenu[item.Name];
                DataGridView dgv = tu.Item1;
                int nColIndex = tu.Item2;
                // Guards against a stored column index that the grid no longer has.
                if (dgv.ColumnCount <= nColIndex)
                    return;
                // Relies on the parent item's Text being exactly the ColCopy resource, as
                // RefreshLanguage sets it.
                if (item.OwnerItem.Text.Equals(Common.Resource.Resource.ColCopy))
                {
                    int nRowCount = dgv.RowCount;
                    List<string> listCopyStr = new List<string>();
                    // Rows are taken in grid order, and null values become empty lines, so the
                    // clipboard text has one line per row. For example, values "A", null, "B" give
                    // "A\r\n\r\nB".
                    foreach (DataGridViewRow row in dgv.Rows)
                    {
                        var cell = row.Cells[nColIndex];
                        string strValue = string.Empty;
                        if (cell.Value != null)
                            strValue = cell.Value.ToString();
                        listCopyStr.Add(strValue);
                    }
                    // With no rows the joined text is empty, and Clipboard.SetText throws for
                    // empty text; the exception ends in the log below.
                    Clipboard.SetText(string.Join("\r\n", listCopyStr));
                }
                else
                {
                    int nRowCount = dgv.RowCount;
                    string strCopyText = Clipboard.GetText();
                    // An empty or whitespace-only clipboard leaves every cell unchanged.
                    if (string.IsNullOrWhiteSpace(strCopyText))
                        return;
                    // Blank lines are kept, so each line stays at its row's position: "A\r\n\r\nB"
                    // puts A in row 0 and B in row 2. Extra lines past the last row are ignored.
                    // Rows with no line keep their values.
                    List<string> listCopyStr = strCopyText.Split(new string[] { "\r\n" }, StringSplitOptions.None).ToList();
                    DataGridViewColumn col = dgv.Columns[nColIndex];
                    // Text-box columns check each line against the column's own input type,
                    // pattern and range through ExternalAdapterWnd.IsValid. A line that fails
                    // leaves that row's cell as it was, and the remaining lines are still applied.
                    if (col is CommonCtrl.DataGridViewLimitTextBoxColumn)
                    {
                        var colEx = col as CommonCtrl.DataGridViewLimitTextBoxColumn;
                        CommonCtrl.LimitTextBox.InputType inputType = colEx.TextInputType;
                        string regexStr = colEx.RegexValue;
                        double nMin = colEx.Min;
                        double nMax = colEx.Max;
                        foreach (DataGridViewRow row in dgv.Rows)
                        {
                            // When the lines run out before the rows do, the remaining rows are
                            // left alone.
                            if (listCopyStr.Count <= row.Index)
                                break;
                            if (ExternalAdapterWnd.IsValid(listCopyStr[row.Index], inputType, regexStr, nMin, nMax))
                            {
                                row.Cells[nColIndex].Value = listCopyStr[row.Index];
                            }
                        }
                    }
                    else if (col is DataGridViewComboBoxColumn)
                    {
                        var colEx = col as DataGridViewComboBoxColumn;
                        List<string> listItems = new List<string>();
                        foreach (var v in colEx.Items)
                        {
                            listItems.Add(v.ToString());
                        }
                        foreach (DataGridViewRow row in dgv.Rows)
                        {
                            if (listCopyStr.Count <= row.Index)
                                break;
                            string v = listCopyStr[row.Index];
                            if (listItems.Contains(v))
                            {
                                row.Cells[nColIndex].Value = listCopyStr[row.Index];
                            }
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
        /// Selecting any cell of a message row makes that message the lower grid's source.
        /// SetWriteCustomMsg runs first because the header update reads _currWriteCustomMsg, which
        /// it assigns.
        /// </summary>
        private void dataGridViewCustomWriteInfoGroup_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks report -1 indexes and are ignored.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                    return;
                if (_currPlcWrite == null)
                    return;
                // Each handler re-reads the list through GetListWriteCustomMsg and checks the row
                // index against its count before indexing it.
                var listCustomMsg = GetListWriteCustomMsg();
                int nCurrCtrlCount = listCustomMsg.Count;
                if (e.RowIndex >= nCurrCtrlCount)
                    return;

                this.SetWriteCustomMsg(listCustomMsg[e.RowIndex]);
                this.SetDataContentTypeColumnHeaderText(_currWriteCustomMsg.DataContentType);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Double-clicking selects the row's message like a single click, and on the check column
        /// it opens the check dialog. The dialog edits a clone of the check settings, so Cancel
        /// leaves the message untouched. On OK the dialog's object replaces the message's, but only
        /// a reported change repaints the cell and raises ValueChangedEvent.
        /// </summary>
        private void dataGridViewCustomWriteInfoGroup_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                    return;
                // Only clicks whose column index equals that of colCheck or colDataInsertFormat
                // continue; others return before any selection change.
                if (e.ColumnIndex != colDataInsertFormat.Index && e.ColumnIndex != colCheck.Index)
                    return;
                if (_currPlcWrite == null)
                    return;
                var listCustomMsg = GetListWriteCustomMsg();
                int nCurrCtrlCount = listCustomMsg.Count;
                if (e.RowIndex >= nCurrCtrlCount)
                    return;

                this.SetWriteCustomMsg(listCustomMsg[e.RowIndex]);
                this.SetDataContentTypeColumnHeaderText(_currWriteCustomMsg.DataContentType);
                if (e.ColumnIndex == colCheck.Index)
                {
                    AdapterCheckWnd wnd = new AdapterCheckWnd(true);
                    wnd.EnableEdit = _enableEdit;
                    wnd.CheckInfo = _currWriteCustomMsg.CheckInfo.Clone() as Common.CheckInfo;
                    if (wnd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        _currWriteCustomMsg.CheckInfo = wnd.CheckInfo;
                        if (wnd.IsChanged)
                        {
                            // The check column is read-only and shows CheckInfo.ToString(), so
                            // invalidating the cell is what makes it display the new settings.
                            dataGridViewCustomWriteInfoGroup.InvalidateCell(e.ColumnIndex, e.RowIndex);
                            ValueChangedEvent?.Invoke();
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
        /// Supplies every displayed upper-grid value from the message at that row. The index column
        /// counts from 1 (row 0 shows "1"). The initial-value column shows only the first entry of
        /// ListInitValue, and the combo columns get the AdapterEnum display text.
        /// </summary>
        private void dataGridViewCustomWriteInfoGroup_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // The filler column has no data.
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex == colFill.Index)
                    return;
                // With no write adapter the cells stay blank.
                if (_currPlcWrite == null)
                    return;
                var listCustomMsg = GetListWriteCustomMsg();
                int nCurrCtrlCount = listCustomMsg.Count;
                if (e.RowIndex >= nCurrCtrlCount)
                    return;

                var cell = listCustomMsg[e.RowIndex];

                if (e.ColumnIndex == colIndex.Index)
                {
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else if (e.ColumnIndex == colName.Index)
                {
                    e.Value = cell.Name;
                }
                else if (e.ColumnIndex == colLevelIndex.Index)
                {
                    e.Value = cell.LevelIndex;
                }
                else if (e.ColumnIndex == colReqHeadData.Index)
                {
                    e.Value = cell.ReqHeadData;
                }
                else if (e.ColumnIndex == colInitValue.Index)
                {
                    // An empty initial-value list shows as an empty string rather than null.
                    if (cell.ListInitValue.Count > 0)
                        e.Value = cell.ListInitValue.First();
                    else
                        e.Value = string.Empty;
                }
                else if (e.ColumnIndex == colReqTailData.Index)
                {
                    e.Value = cell.ReqTailData;
                }
                else if (e.ColumnIndex == colRespHead.Index)
                {
                    e.Value = cell.RespHeadData;
                }
                else if (e.ColumnIndex == colRespTail.Index)
                {
                    e.Value = cell.RespTailData;
                }
                else if (e.ColumnIndex == colRespLen.Index)
                {
                    e.Value = cell.RespLen;
                }
                else if (e.ColumnIndex == colInputType.Index)
                {
                    e.Value = Common.AdapterEnum.Text(cell.InputType);
                }
                else if (e.ColumnIndex == colDataContentFormat.Index)
                {
                    e.Value = Common.AdapterEnum.Text(cell.DataContentType);
                    // Reading the content-format value also refreshes this row's input-type lock,
                    // because the format cell is requested whenever the row is painted.
                    this.SetColumnInputTypeReadOnly(cell.DataContentType, e.RowIndex);
                }
                else if (e.ColumnIndex == colCheck.Index)
                {
                    // The check column shows the CheckInfo's own text; it changes only through the
                    // dialog opened on double-click.
                    e.Value = cell.CheckInfo.ToString();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Writes a committed upper-grid cell back to the message at that row. A null value is
        /// stored as an empty string, and text columns store the text as typed.
        /// </summary>
        private void dataGridViewCustomWriteInfoGroup_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                    return;
                // The index and filler columns are read-only and have no model field.
                if (e.ColumnIndex == colIndex.Index || e.ColumnIndex == colFill.Index)
                    return;
                if (_currPlcWrite == null)
                    return;
                var listCustomMsg = GetListWriteCustomMsg();
                int nCurrCtrlCount = listCustomMsg.Count;
                if (e.RowIndex >= nCurrCtrlCount)
                    return;

                string strValue = string.Empty;
                if (e.Value != null)
                    strValue = e.Value.ToString();
                var cell = listCustomMsg[e.RowIndex];

                if (e.ColumnIndex == colName.Index)
                {
                    cell.Name = strValue;
                }
                else if (e.ColumnIndex == colLevelIndex.Index)
                {
                    cell.LevelIndex = strValue;
                }
                else if (e.ColumnIndex == colReqHeadData.Index)
                {
                    cell.ReqHeadData = strValue;
                }
                else if (e.ColumnIndex == colInitValue.Index)
                {
                    // Only the first initial value is editable in the grid. Committing replaces
                    // the whole list with a one-element list holding the cell text, so entries
                    // after the first are not kept.
                    cell.ListInitValue = new List<string>() { strValue };
                }
                else if (e.ColumnIndex == colReqTailData.Index)
                {
                    cell.ReqTailData = strValue;
                }
                else if (e.ColumnIndex == colRespHead.Index)
                {
                    cell.RespHeadData = strValue;
                }
                else if (e.ColumnIndex == colRespTail.Index)
                {
                    cell.RespTailData = strValue;
                }
                else if (e.ColumnIndex == colRespLen.Index)
                {
                    cell.RespLen = strValue;
                }
                else if (e.ColumnIndex == colInputType.Index)
                {
                    // Combo texts are turned back into enum values through AdapterEnum, the
                    // reverse of the texts added in Init.
                    cell.InputType = Common.AdapterEnum.GetInputTypes(strValue);
                }
                else if (e.ColumnIndex == colDataContentFormat.Index)
                {
                    // This commit is where the message's content type actually changes. The combo
                    // handler reacts earlier, while the selection is still uncommitted.
                    cell.DataContentType = Common.AdapterEnum.GetDataContentTypes(strValue);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Runs after a commit reaches the model. It stays quiet during reloads; otherwise it
        /// reports both a general change and a change to a message.
        /// </summary>
        private void dataGridViewCustomWriteInfoGroup_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (_isLoading)
                    return;
                ValueChangedEvent?.Invoke();
                ElementChangedEvent?.Invoke();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewCustomWriteInfoGroup_Scroll(object sender, ScrollEventArgs e)
        {

        }

        private void dataGridViewCustomWriteInfoGroup_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        /// <summary>
        /// Attaching a handler, even an empty one, stops the grid from showing its default error
        /// dialog for values it cannot format or parse, such as combo values not found in the item
        /// list.
        /// </summary>
        private void dataGridViewCustomWriteInfoGroup_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        /// <summary>
        /// Ends the per-edit subscriptions made in EditingControlShowing. The grid reuses its
        /// editing controls across cells, so a handler left attached would run during the next edit
        /// in an unrelated column. Removal matches because a new delegate for the same method and
        /// target compares equal.
        /// </summary>
        private void dataGridViewCustomWriteInfoGroup_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if(this.txtBoxCellData != null)
                {
                    this.txtBoxCellData.TextChanged -= new EventHandler(this.HexInputTextChanged);
                    this.txtBoxCellData = null;
                }
                if (this.comboBoxDataContentFormat != null)
                {
                    this.comboBoxDataContentFormat.SelectedIndexChanged -= new EventHandler(this.comboBoxDataContentFormat_SelectedIndexChanged);
                    this.comboBoxDataContentFormat = null;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Prepares the editing control each time a cell enters edit mode. For the request head,
        /// request tail, response head, response tail and initial-value columns, it sets the text
        /// box's pattern from the row's content type and hooks HexInputTextChanged; the pattern is
        /// set each time because the control is reused. For the content-format combo it hooks
        /// SelectedIndexChanged so a type change is handled as soon as it is picked.
        /// </summary>
        private void dataGridViewCustomWriteInfoGroup_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                var currCell = this.dataGridViewCustomWriteInfoGroup.CurrentCell;
                var currRow = this.dataGridViewCustomWriteInfoGroup.Rows[currCell.RowIndex];
                if (this.dataGridViewCustomWriteInfoGroup.CurrentCell is DataGridViewTextBoxCell)
                {
                    if (currCell.ColumnIndex == colReqHeadData.Index
                        || currCell.ColumnIndex == colReqTailData.Index
                        || currCell.ColumnIndex == colRespHead.Index
                        || currCell.ColumnIndex == colRespTail.Index
                        || currCell.ColumnIndex == colInitValue.Index)
                    {
                        // The cast depends on these five columns being LimitTextBox columns, as
                        // the designer creates them. The response length column is left out and
                        // keeps its designer pattern.
                        this.txtBoxCellData = (CommonCtrl.LimitTextBox)e.Control;
                        string strType = string.Empty;
                        // The row's content-format cell is read through its Value, which in
                        // virtual mode asks CellValueNeeded for the model's current type.
                        if (currRow.Cells[colDataContentFormat.Index].Value != null)
                            strType = currRow.Cells[colDataContentFormat.Index].Value.ToString();
                        var t = Common.AdapterEnum.GetDataContentTypes(strType);
                        // Strings and Template rows accept text limited to character codes up to
                        // 0x7F. Every other type, including an unrecognised format text, gets the
                        // hex-digit-and-whitespace pattern.
                        if (t == Common.AdapterEnum.DataContentTypes.Strings || t == Common.AdapterEnum.DataContentTypes.Template)
                        {
                            this.txtBoxCellData.RegexValue = "^[\\x00 -\\x7F]+$";
                            this.txtBoxCellData.TextInputType = CommonCtrl.LimitTextBox.InputType.Regex;
                        }
                        else
                        {
                            this.txtBoxCellData.RegexValue = "^[0-9A-Fa-f\\s]+$";
                            this.txtBoxCellData.TextInputType = CommonCtrl.LimitTextBox.InputType.Regex;
                        }
                        this.txtBoxCellData.TextChanged += new EventHandler(this.HexInputTextChanged);
                    }
                }
                else if (this.dataGridViewCustomWriteInfoGroup.CurrentCell is DataGridViewComboBoxCell)
                {
                    if (currCell.ColumnIndex == colDataContentFormat.Index)
                    {
                        this.comboBoxDataContentFormat = e.Control as ComboBox;
                        if (this.comboBoxDataContentFormat == null)
                            return;
                        this.comboBoxDataContentFormat.SelectedIndexChanged += new EventHandler(this.comboBoxDataContentFormat_SelectedIndexChanged);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Decides whether the upper context menu opens and which items are usable. It stays closed
        /// when editing is off, when no PLC is set, or when the mouse pointer is above the bottom
        /// of the column header row, tested in grid coordinates.
        /// </summary>
        private void MenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (!_enableEdit || _currPlc == null)
                {
                    e.Cancel = true;
                    return;
                }
                var nLoaction = dataGridViewCustomWriteInfoGroup.PointToClient(Control.MousePosition);
                if (nLoaction.Y < dataGridViewCustomWriteInfoGroup.ColumnHeadersHeight)
                {
                    e.Cancel = true;
                    return;
                }
                // Delete and Clear need at least one message.
                if (GetRowCount() == 0)
                {
                    MenuItemDelete.Enabled = false;
                    MenuItemClear.Enabled = false;
                }
                else
                {
                    MenuItemDelete.Enabled = true;
                    MenuItemClear.Enabled = true;
                }

                // Paste needs a non-empty row buffer and the shared Rs485Edit.GetPasteEnabled
                // check on the grid; paste-on-next-line needs only the buffer.
                if (_listCopyCustomMsg == null || _listCopyCustomMsg.Count <= 0)
                {
                    MenuItemPaste.Enabled = false;
                    MenuItemNextLine.Enabled = false;
                }
                else
                {
                    MenuItemPaste.Enabled = Steps.Rs485Edit.GetPasteEnabled(this.dataGridViewCustomWriteInfoGroup);
                    MenuItemNextLine.Enabled = true;
                }

                // ExternalAdapterWnd.IsAllowColPaste enables each column paste item for its
                // column. A disabled item gets a tooltip explaining why; an enabled one gets an
                // empty tooltip.
                foreach (ToolStripMenuItem item in this.MenuItemColPaste.DropDownItems)
                {
                    if (this._dicSubMenu.ContainsKey(item.Name))
                    {
                        var tu = this._dicSubMenu[item.Name];
                        DataGridView dgv = tu.Item1;
                        int nColIndex = tu.Item2;
                        if (dgv.ColumnCount > nColIndex)
                        {
                            item.Enabled = ExternalAdapterWnd.IsAllowColPaste(dgv.Columns[nColIndex]);
                            if (!item.Enabled)
                            {
                                item.ToolTipText = Common.Resource.Resource.ClipboardDoesNotCurrInputFormat;
                            }
                            else
                            {
                                item.ToolTipText = string.Empty;
                            }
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
        /// Adds an empty message below the current row, or at the top of an empty list, then makes
        /// it current and shows its values in the lower grid. For example, current row 2 in a list
        /// of 5 inserts at index 3, and the grid grows to 6 rows.
        /// </summary>
        private void MenuItemInsertDown_Click(object sender, EventArgs e)
        {
            try
            {
                int rowIndex = 0;
                if (dataGridViewCustomWriteInfoGroup != null && dataGridViewCustomWriteInfoGroup.CurrentCell != null)
                {
                    rowIndex = dataGridViewCustomWriteInfoGroup.CurrentCell.RowIndex;
                }
                List<Common.WriteCustomMsg> listCustomMsg = GetListWriteCustomMsg();
                if (listCustomMsg.Count == 0)
                    rowIndex = 0;
                else
                    rowIndex += 1;
                listCustomMsg.Insert(rowIndex, new Common.WriteCustomMsg());
                // The row count is reset from the list before the current cell moves, since the
                // grid has no row at the new index until then.
                dataGridViewCustomWriteInfoGroup.RowCount = GetRowCount();
                dataGridViewCustomWriteInfoGroup.CurrentCell = dataGridViewCustomWriteInfoGroup.Rows[rowIndex].Cells[0];
                SetWriteCustomMsg(listCustomMsg[rowIndex]);
                ValueChangedEvent?.Invoke();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Adds an empty message at the current row's index, pushing the current row and those
        /// below it down by one; with no current cell it inserts at the top. For example, current
        /// row 2 inserts at 2, and the old row 2 becomes row 3.
        /// </summary>
        private void MenuItemInsertUp_Click(object sender, EventArgs e)
        {
            try
            {
                int rowIndex = 0;
                if (dataGridViewCustomWriteInfoGroup != null && dataGridViewCustomWriteInfoGroup.CurrentCell != null)
                {
                    rowIndex = dataGridViewCustomWriteInfoGroup.CurrentCell.RowIndex;
                }

                List<Common.WriteCustomMsg> listCustomMsg = GetListWriteCustomMsg();
                // List.Insert accepts indexes from 0 to Count, which this test keeps.
                if (listCustomMsg.Count >= rowIndex)
                {
                    listCustomMsg.Insert(rowIndex, new Common.WriteCustomMsg());
                    dataGridViewCustomWriteInfoGroup.RowCount = GetRowCount();
                    dataGridViewCustomWriteInfoGroup.CurrentCell = dataGridViewCustomWriteInfoGroup.Rows[rowIndex].Cells[0];
                    SetWriteCustomMsg(listCustomMsg[rowIndex]);
                    ValueChangedEvent?.Invoke();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Removes the selected messages after a Yes/No confirmation. It then points the lower grid
        /// at the message now at the current row, or clears the lower grid when that row is gone.
        /// </summary>
        private void MenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                List<Common.WriteCustomMsg> listCustomMsg = GetListWriteCustomMsg();
                if(listCustomMsg.Count <= 0)
                    return;
                if (MessageBox.Show(Common.Resource.Resource.makeSureDelete, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;

                // GetSelectRow with false returns the selected rows keyed by row index. Each key
                // is removed from both the list and the grid in the dictionary's order.
                Dictionary<int, System.Windows.Forms.DataGridViewRow> dicDel = NetCommWnd.GetSelectRow(dataGridViewCustomWriteInfoGroup, false);
                foreach (var v in dicDel)
                {
                    listCustomMsg.RemoveAt(v.Key);
                    dataGridViewCustomWriteInfoGroup.Rows.RemoveAt(v.Key);
                }
                int nCurrRow = 0;
                if (dataGridViewCustomWriteInfoGroup != null && dataGridViewCustomWriteInfoGroup.CurrentCell != null)
                {
                    nCurrRow = dataGridViewCustomWriteInfoGroup.CurrentCell.RowIndex;
                }
                // The row count is set from the list again after the removals so the grid and the
                // list agree.
                dataGridViewCustomWriteInfoGroup.RowCount = GetRowCount();
                if (listCustomMsg.Count > nCurrRow)
                    SetWriteCustomMsg(listCustomMsg[nCurrRow]);
                else
                    SetWriteCustomMsg(null);
                // Events are raised only when at least one row was removed, so confirming with
                // nothing selected reports no change.
                if (dicDel.Count > 0)
                {
                    ValueChangedEvent?.Invoke();
                    DeleteElementEvent?.Invoke();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Replaces the row buffer with clones of the selected messages, in the order GetSelectRow
        /// returns them. With nothing selected, or no messages, the previous buffer is kept.
        /// </summary>
        private void MenuItemCopy_Click(object sender, EventArgs e)
        {
            try
            {
                List<Common.WriteCustomMsg> listCustomMsg = GetListWriteCustomMsg();
                if (listCustomMsg.Count <= 0)
                    return;
                List<int> listSelect = NetCommWnd.GetSelectRow(dataGridViewCustomWriteInfoGroup, true).Keys.ToList();
                if (listSelect.Count <= 0)
                    return;
                _listCopyCustomMsg = new List<Common.WriteCustomMsg>();
                foreach (int nSelRowIndex in listSelect)
                {
                    _listCopyCustomMsg.Add(listCustomMsg[nSelRowIndex].Clone() as Common.WriteCustomMsg);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Pastes starting at the first selected row, overwriting it and the rows after it.
        /// </summary>
        private void MenuItemPaste_Click(object sender, EventArgs e)
        {
            try
            {
                PasteWriteCustomMsg(dataGridViewCustomWriteInfoGroup);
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
                PasteWriteCustomMsg(dataGridViewCustomWriteInfoGroup, false);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Writes the buffered messages into consecutive rows from a start index, overwriting
        /// existing rows and appending once the list ends. For example, with 4 messages, a buffer
        /// of 3 and rows 2 and 3 selected: bCurrent true starts at 2, overwrites rows 2 and 3 and
        /// appends one, giving 5 rows. bCurrent false starts at 4 and appends three, giving 7 rows.
        /// With no selection it starts at row 0.
        /// </summary>
        public void PasteWriteCustomMsg(DataGridView dataGridView, bool bCurrent = true)
        {
            try
            {
                // Only the first and last keys of the selection are used to place the paste.
                List<int> listSelect = NetCommWnd.GetSelectRow(dataGridView, true).Keys.ToList();
                if (_listCopyCustomMsg == null || _listCopyCustomMsg.Count <= 0)
                    return;
                List<Common.WriteCustomMsg> listCustomMsg = GetListWriteCustomMsg();
                int nStart = 0;
                if (listSelect.Count > 0)
                {
                    if (bCurrent)
                        nStart = listSelect.First();
                    else
                        nStart = listSelect.Last() + 1;
                }

                int nCopyCount = _listCopyCustomMsg.Count;
                int nEnd = nStart + nCopyCount - 1;
                int i = nStart;
                int j = 0;
                while (i <= nEnd)
                {
                    // An index inside the list is overwritten; past the end, entries are appended.
                    // The list stays contiguous because i grows by one each step from a start no
                    // greater than the count.
                    if (listCustomMsg.Count > i)
                    {
                        listCustomMsg[i] = _listCopyCustomMsg[j].Clone() as Common.WriteCustomMsg;
                    }
                    else
                    {
                        listCustomMsg.Add(_listCopyCustomMsg[j].Clone() as Common.WriteCustomMsg);
                    }
                    i++;
                    j++;
                }
                // The last pasted message becomes the lower grid's source. The row count is then
                // updated before the current cell moves to that row and every pasted row is
                // selected.
                SetWriteCustomMsg(listCustomMsg[nEnd]);
                dataGridView.RowCount = GetRowCount();
                dataGridView.CurrentCell = dataGridView.Rows[nEnd].Cells[0];
                for (int k = nStart; k <= nEnd; k++)
                {
                    dataGridView.Rows[k].Selected = true;
                }
                ValueChangedEvent?.Invoke();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Removes every message. ValueChangedEvent is raised before the list is emptied and
        /// DeleteElementEvent after. The row copy buffer is emptied too, so nothing remains to
        /// paste, and the lower grid is cleared.
        /// </summary>
        private void MenuItemClear_Click(object sender, EventArgs e)
        {
            try
            {
                List<Common.WriteCustomMsg> listCustomMsg = GetListWriteCustomMsg();
                if(listCustomMsg.Count <= 0)
                    return;
                ValueChangedEvent?.Invoke();
                listCustomMsg.Clear();
                _listCopyCustomMsg.Clear();
                dataGridViewCustomWriteInfoGroup.RowCount = 0;
                SetWriteCustomMsg(null);
                DeleteElementEvent?.Invoke();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Opens the insert-format dialog for a value entry on double-click in the insert-format
        /// column; this dialog is the only way to change that read-only column. The dialog gets the
        /// message's content type and a clone of the entry's format. OK replaces the entry's
        /// format, but only a reported change repaints the cell and raises ValueChangedEvent.
        /// </summary>
        private void dataGridViewWriteValue_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                    return;
                if (e.ColumnIndex != colDataInsertFormat.Index)
                    return;
                // Double-clicks with no selected message do nothing.
                if (this._currWriteCustomMsg == null)
                    return;
                var listValue = _currWriteCustomMsg.ListValue;
                int nCurrCtrlCount = listValue.Count;
                if (e.RowIndex >= nCurrCtrlCount)
                    return;

                Common.SingleDataWrite cell = listValue[e.RowIndex];
                if(e.ColumnIndex == colDataInsertFormat.Index)
                {
                    InsertDataFormatWnd wnd = new InsertDataFormatWnd();
                    wnd.EnableEdit = _enableEdit;
                    wnd.DataContentType = _currWriteCustomMsg.DataContentType;
                    wnd.InsertFormat = cell.InsertFormat.Clone() as Common.InsertDataFormat;
                    if(wnd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        cell.InsertFormat = wnd.InsertFormat;
                        if(wnd.IsChanged)
                        {
                            dataGridViewWriteValue.InvalidateCell(e.ColumnIndex, e.RowIndex);
                            ValueChangedEvent?.Invoke();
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
        /// Supplies lower-grid values from the selected message's ListValue. For Strings and
        /// Template messages, the stored position is a bit count shown as bytes: Pos "24" shows
        /// "3", and "20" shows "2" because integer division drops the remainder. A value that is
        /// not an unsigned integer shows "0". Blank positions, and positions for every other
        /// content type, are shown as stored.
        /// </summary>
        private void dataGridViewWriteValue_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex == colWriteValueFill.Index)
                    return;
                if (_currWriteCustomMsg == null)
                    return;
                var listValue = _currWriteCustomMsg.ListValue;
                int nCurrCtrlCount = listValue.Count;
                if (e.RowIndex >= nCurrCtrlCount)
                    return;

                var cell = listValue[e.RowIndex];
                if (e.ColumnIndex == colWriteValueIndex.Index)
                {
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else if(e.ColumnIndex == colStart.Index)
                {
                    if (this._currWriteCustomMsg.DataContentType == Common.AdapterEnum.DataContentTypes.Strings || this._currWriteCustomMsg.DataContentType == Common.AdapterEnum.DataContentTypes.Template)
                    {
                        if (string.IsNullOrWhiteSpace(cell.Pos))
                            e.Value = cell.Pos;
                        else
                        {
                            uint.TryParse(cell.Pos, out uint temp);
                            e.Value = (temp / 8).ToString();
                        }
                    }
                    else
                        e.Value = cell.Pos;
                }
                else if (e.ColumnIndex == colFactor.Index)
                {
                    e.Value = cell.Factor;
                }
                else if (e.ColumnIndex == colOffset.Index)
                {
                    e.Value = cell.Offset;
                }
                else if (e.ColumnIndex == colDataInsertFormat.Index)
                {
                    // The insert format is shown through its ToString and edited only in the
                    // dialog.
                    e.Value = cell.InsertFormat.ToString();
                }               
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Commits a lower-grid edit to the value entry at that row. For Strings and Template
        /// messages, the start column is entered in bytes and stored in bits: "3" is stored as
        /// "24". A non-numeric entry becomes "0" because TryParse leaves 0 on failure. The column's
        /// 65535 maximum stores at most 524280, well inside uint. Factor and offset are stored as
        /// text.
        /// </summary>
        private void dataGridViewWriteValue_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                    return;
                if (e.ColumnIndex == colWriteValueIndex.Index || e.ColumnIndex == colWriteValueFill.Index)
                    return;
                if (_currWriteCustomMsg == null)
                    return;
                var listValue = _currWriteCustomMsg.ListValue;
                int nCurrCtrlCount = listValue.Count;
                if (e.RowIndex >= nCurrCtrlCount)
                    return;

                string strValue = string.Empty;
                if (e.Value != null)
                    strValue = e.Value.ToString();
                var cell = listValue[e.RowIndex];
                if(e.ColumnIndex == colStart.Index)
                {
                    if (this._currWriteCustomMsg.DataContentType == Common.AdapterEnum.DataContentTypes.Strings || this._currWriteCustomMsg.DataContentType == Common.AdapterEnum.DataContentTypes.Template)
                    {
                        // A blank entry is stored blank rather than as "0".
                        if (string.IsNullOrWhiteSpace(strValue))
                            cell.Pos = strValue;
                        else
                        {
                            // Because the display divides by 8, committing a shown value rewrites
                            // a position that is not a multiple of 8. For example, stored "20"
                            // shows "2", and a commit of that cell stores "16".
                            uint.TryParse(strValue, out uint temp);
                            cell.Pos = (temp * 8).ToString();
                        }
                    }
                    else
                        cell.Pos = strValue;
                    
                }
                else if (e.ColumnIndex == colFactor.Index)
                {
                    cell.Factor = strValue;
                }
                else if (e.ColumnIndex == colOffset.Index)
                {
                    cell.Offset = strValue;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Lower-grid commits raise only ValueChangedEvent, not ElementChangedEvent, and nothing
        /// during reloads.
        /// </summary>
        private void dataGridViewWriteValue_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (_isLoading)
                    return;
                ValueChangedEvent?.Invoke();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewWriteValue_Scroll(object sender, ScrollEventArgs e)
        {

        }

        private void dataGridViewWriteValue_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void dataGridViewWriteValue_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        /// <summary>
        /// Applies the same gating as the upper menu, but keyed on a selected message. The menu
        /// stays closed when editing is off, no message is selected, or the pointer is over the
        /// header row. Delete and Clear need entries, Paste needs the buffer plus GetPasteEnabled,
        /// and paste-on-next-line needs only the buffer.
        /// </summary>
        private void MenuStripWriteValue_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (!_enableEdit || _currWriteCustomMsg == null)
                {
                    e.Cancel = true;
                    return;
                }
                var nLoaction = dataGridViewWriteValue.PointToClient(Control.MousePosition);
                if (nLoaction.Y < dataGridViewWriteValue.ColumnHeadersHeight)
                {
                    e.Cancel = true;
                    return;
                }

                if (_currWriteCustomMsg.ListValue.Count == 0)
                {
                    WriteValueMenuItemDelete.Enabled = false;
                    WriteValueMenuItemClear.Enabled = false;
                }
                else
                {
                    WriteValueMenuItemDelete.Enabled = true;
                    WriteValueMenuItemClear.Enabled = true;
                }

                if (_listCopySingleDataWrite == null || _listCopySingleDataWrite.Count <= 0)
                {
                    WriteValueMenuItemPaste.Enabled = false;
                    WriteValueMenuItemNextLine.Enabled = false;
                }
                else
                {
                    WriteValueMenuItemPaste.Enabled = Steps.Rs485Edit.GetPasteEnabled(this.dataGridViewWriteValue);
                    WriteValueMenuItemNextLine.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Adds a new entry below the current row (at 0 in an empty list), created with the
        /// message's content type, and makes it current. For example, current row 0 in a list of 1
        /// inserts at 1.
        /// </summary>
        private void WriteValueMenuItemInsertDown_Click(object sender, EventArgs e)
        {
            try
            {
                int rowIndex = 0;
                if (dataGridViewWriteValue != null && dataGridViewWriteValue.CurrentCell != null)
                {
                    rowIndex = dataGridViewWriteValue.CurrentCell.RowIndex;
                }
                List<Common.SingleDataWrite> listValue = _currWriteCustomMsg.ListValue;
                if (listValue.Count == 0)
                    rowIndex = 0;
                else
                    rowIndex += 1;
                listValue.Insert(rowIndex, new Common.SingleDataWrite(_currWriteCustomMsg.DataContentType));
                dataGridViewWriteValue.RowCount = _currWriteCustomMsg.ListValue.Count;
                dataGridViewWriteValue.CurrentCell = dataGridViewWriteValue.Rows[rowIndex].Cells[0];
                ValueChangedEvent?.Invoke();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Adds a new entry at the current row's index, created with the message's content type,
        /// and moves the current row down by one.
        /// </summary>
        private void WriteValueMenuItemInsertUp_Click(object sender, EventArgs e)
        {
            try
            {
                int rowIndex = 0;
                if (dataGridViewWriteValue != null && dataGridViewWriteValue.CurrentCell != null)
                {
                    rowIndex = dataGridViewWriteValue.CurrentCell.RowIndex;
                }
                List<Common.SingleDataWrite> listValue = _currWriteCustomMsg.ListValue;
                if (listValue.Count >= rowIndex)
                {
                    listValue.Insert(rowIndex, new Common.SingleDataWrite(_currWriteCustomMsg.DataContentType));
                    dataGridViewWriteValue.RowCount = _currWriteCustomMsg.ListValue.Count;
                    dataGridViewWriteValue.CurrentCell = dataGridViewWriteValue.Rows[rowIndex].Cells[0];
                    ValueChangedEvent?.Invoke();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Removes the selected value entries after confirmation and resyncs the row count from the
        /// list. Only an actual removal raises ValueChangedEvent.
        /// </summary>
        private void WriteValueMenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                List<Common.SingleDataWrite> listValue = _currWriteCustomMsg.ListValue;
                if(listValue.Count <= 0)
                    return;
                if (MessageBox.Show(Common.Resource.Resource.makeSureDelete, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;

                Dictionary<int, System.Windows.Forms.DataGridViewRow> dicDel = NetCommWnd.GetSelectRow(dataGridViewWriteValue, false);
                foreach (var v in dicDel)
                {
                    listValue.RemoveAt(v.Key);
                    dataGridViewWriteValue.Rows.RemoveAt(v.Key);
                }
                int nCurrRow = 0;
                if (dataGridViewWriteValue != null && dataGridViewWriteValue.CurrentCell != null)
                {
                    nCurrRow = dataGridViewWriteValue.CurrentCell.RowIndex;
                }
                dataGridViewWriteValue.RowCount = _currWriteCustomMsg.ListValue.Count;
                if(dicDel.Count > 0)
                {
                    ValueChangedEvent?.Invoke();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Replaces the lower buffer with clones of the selected entries; with nothing selected,
        /// the previous buffer is kept.
        /// </summary>
        private void WriteValueMenuItemCopy_Click(object sender, EventArgs e)
        {
            try
            {
                if (_currWriteCustomMsg == null)
                    return;
                List<Common.SingleDataWrite> listValue = _currWriteCustomMsg.ListValue;
                if (listValue.Count <= 0)
                    return;
                List<int> listSelect = NetCommWnd.GetSelectRow(dataGridViewWriteValue, true).Keys.ToList();
                if (listSelect.Count <= 0)
                    return;
                _listCopySingleDataWrite = new List<Common.SingleDataWrite>();
                foreach (int nSelRowIndex in listSelect)
                {
                    _listCopySingleDataWrite.Add(listValue[nSelRowIndex].Clone() as Common.SingleDataWrite);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void WriteValueMenuItemPaste_Click(object sender, EventArgs e)
        {
            try
            {
                PasteSingleDataWrite(dataGridViewWriteValue);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void WriteValueMenuItemNextLine_Click(object sender, EventArgs e)
        {
            try
            {
                PasteSingleDataWrite(dataGridViewWriteValue, false);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Uses the same placement rule as PasteWriteCustomMsg, applied to the selected message's
        /// ListValue: overwrite from the start index, append past the end, then select the pasted
        /// rows. Unlike the upper paste, the selected message does not change; the grid is only
        /// resized and reselected.
        /// </summary>
        public void PasteSingleDataWrite(DataGridView dataGridView, bool bCurrent = true)
        {
            try
            {
                List<int> listSelect = NetCommWnd.GetSelectRow(dataGridView, true).Keys.ToList();
                if (_listCopySingleDataWrite == null || _listCopySingleDataWrite.Count <= 0)
                    return;
                List<Common.SingleDataWrite> listValue = _currWriteCustomMsg.ListValue;
                int nStart = 0;
                if (listSelect.Count > 0)
                {
                    if (bCurrent)
                        nStart = listSelect.First();
                    else
                        nStart = listSelect.Last() + 1;
                }

                int nCopyCount = _listCopySingleDataWrite.Count;
                int nEnd = nStart + nCopyCount - 1;
                int i = nStart;
                int j = 0;
                while (i <= nEnd)
                {
                    if (listValue.Count > i)
                    {
                        listValue[i] = _listCopySingleDataWrite[j].Clone() as Common.SingleDataWrite;
                    }
                    else
                    {
                        listValue.Add(_listCopySingleDataWrite[j].Clone() as Common.SingleDataWrite);
                    }
                    i++;
                    j++;
                }
                // The row count grows first so the current cell can move to the last pasted row.
                dataGridView.RowCount = _currWriteCustomMsg.ListValue.Count;
                dataGridView.CurrentCell = dataGridView.Rows[nEnd].Cells[0];
                for (int k = nStart; k <= nEnd; k++)
                {
                    dataGridView.Rows[k].Selected = true;
                }
                ValueChangedEvent?.Invoke();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Empties the selected message's entries and the lower buffer. ValueChangedEvent is raised
        /// first, and only when there was something to clear.
        /// </summary>
        private void WriteValueMenuItemClear_Click(object sender, EventArgs e)
        {
            try
            {
                var listValue = _currWriteCustomMsg.ListValue;
                if (listValue.Count > 0)
                {
                    ValueChangedEvent?.Invoke();
                }
                listValue.Clear();
                _listCopySingleDataWrite.Clear();
                dataGridViewWriteValue.RowCount = 0;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Reformats a hex cell's text while it is typed and keeps the caret in place. The part
        /// left of the caret is formatted on its own, and its new length gives the caret position.
        /// When that length is even and non-zero and text remains to the right, the caret moves two
        /// further: a formatted left part of 4 characters with more text after it puts the caret at
        /// 6.
        /// </summary>
        private void HexInputTextChanged(object sender, EventArgs e)
        {
            try
            {
                // Reformatting applies only to Hex rows, or when no cell is current.
                var currGridCell = this.dataGridViewCustomWriteInfoGroup.CurrentCell;
                if (currGridCell != null)
                {
                    // The format cell's Value comes from CellValueNeeded, so this reflects the
                    // committed model type, not an uncommitted combo choice.
                    var fmtValue = this.dataGridViewCustomWriteInfoGroup.Rows[currGridCell.RowIndex].Cells[colDataContentFormat.Index].Value;
                    string strType = fmtValue != null ? fmtValue.ToString() : string.Empty;
                    if (Common.AdapterEnum.GetDataContentTypes(strType) != Common.AdapterEnum.DataContentTypes.Hex)
                        return;
                }
                var cell = sender as CommonCtrl.LimitTextBox;
                if (cell == null)
                    return;

                int stIndex = cell.SelectionStart;
                string leftSubStr = Common.AdapterConvert.HexStrEmptyFormat(cell.Text.Substring(0, stIndex));
                string rightSubStr = cell.Text.Substring(stIndex);
                string strValue = Common.AdapterConvert.HexStrEmptyFormat(cell.Text);

                stIndex = leftSubStr.Length;
                if (stIndex > 0 && stIndex % 2 == 0 && !string.IsNullOrWhiteSpace(rightSubStr))
                    stIndex += 2;
                // Assigning Text raises TextChanged again when the formatted text differs,
                // re-entering this handler with the already formatted text.
                cell.Text = strValue;
                cell.SelectionStart = stIndex;
                // Reports the edit through Control_TextChanged, which stays quiet while loading.
                this.Control_TextChanged(sender, new EventArgs());
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Reacts to a content-format choice while the combo is still open for edit, before the
        /// value is committed. When the choice differs from the model's type and either the old or
        /// the new type is Hex, the request, response and initial-value data are cleared, because
        /// the Hex and text patterns from EditingControlShowing accept different contents.
        /// Switching into Hex also resets the input type to MultipleRows. Switching between two
        /// non-Hex types keeps the data, and the response length is never cleared.
        /// </summary>
        private void comboBoxDataContentFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                var cell = sender as ComboBox;
                if (cell == null)
                    return;
                if (dataGridViewCustomWriteInfoGroup.CurrentCell != null)
                {
                    if (_currPlcWrite == null)
                        return;
                    var listCustomMsg = GetListWriteCustomMsg();
                    int nCurrCtrlCount = listCustomMsg.Count;
                    int nSelIndex = dataGridViewCustomWriteInfoGroup.CurrentCell.RowIndex;
                    if (nSelIndex >= nCurrCtrlCount)
                        return;

                    // The new type is parsed from the combo's text. The model's DataContentType
                    // itself is only set when CellValuePushed commits the cell.
                    Common.AdapterEnum.DataContentTypes t = Common.AdapterEnum.GetDataContentTypes(cell.Text);
                    if (listCustomMsg[nSelIndex].DataContentType != t)
                    {
                        if (listCustomMsg[nSelIndex].DataContentType == Common.AdapterEnum.DataContentTypes.Hex)
                        {
                            listCustomMsg[nSelIndex].ReqHeadData = string.Empty;
                            listCustomMsg[nSelIndex].ListInitValue.Clear();
                            listCustomMsg[nSelIndex].ReqTailData = string.Empty;
                            listCustomMsg[nSelIndex].RespHeadData = string.Empty;
                            listCustomMsg[nSelIndex].RespTailData = string.Empty;

                            // Invalidating the cleared cells makes the virtual grid ask
                            // CellValueNeeded again, so they show empty at once.
                            this.dataGridViewCustomWriteInfoGroup.InvalidateCell(this.colReqHeadData.Index, nSelIndex);
                            this.dataGridViewCustomWriteInfoGroup.InvalidateCell(this.colInitValue.Index, nSelIndex);
                            this.dataGridViewCustomWriteInfoGroup.InvalidateCell(this.colReqTailData.Index, nSelIndex);
                            this.dataGridViewCustomWriteInfoGroup.InvalidateCell(this.colRespHead.Index, nSelIndex);
                            this.dataGridViewCustomWriteInfoGroup.InvalidateCell(this.colRespTail.Index, nSelIndex);
                        }
                        else if (t == Common.AdapterEnum.DataContentTypes.Hex)
                        {
                            listCustomMsg[nSelIndex].ReqHeadData = string.Empty;
                            listCustomMsg[nSelIndex].ListInitValue.Clear();
                            listCustomMsg[nSelIndex].ReqTailData = string.Empty;
                            listCustomMsg[nSelIndex].RespHeadData = string.Empty;
                            listCustomMsg[nSelIndex].RespTailData = string.Empty;

                            // Hex rows get a read-only input-type cell, so the input type is fixed
                            // here before that lock is applied below.
                            listCustomMsg[nSelIndex].InputType = Common.AdapterEnum.InputTypes.MultipleRows;

                            this.dataGridViewCustomWriteInfoGroup.InvalidateCell(this.colReqHeadData.Index, nSelIndex);
                            this.dataGridViewCustomWriteInfoGroup.InvalidateCell(this.colInitValue.Index, nSelIndex);
                            this.dataGridViewCustomWriteInfoGroup.InvalidateCell(this.colReqTailData.Index, nSelIndex);
                            this.dataGridViewCustomWriteInfoGroup.InvalidateCell(this.colRespHead.Index, nSelIndex);
                            this.dataGridViewCustomWriteInfoGroup.InvalidateCell(this.colRespTail.Index, nSelIndex);
                            this.dataGridViewCustomWriteInfoGroup.InvalidateCell(this.colInputType.Index, nSelIndex);
                        }
                        // The headers and the row's input-type lock follow the new type right
                        // away.
                        this.SetDataContentTypeColumnHeaderText(t);
                        this.SetColumnInputTypeReadOnly(t, nSelIndex);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Common sink for typed text changes; it reports ValueChangedEvent unless a reload is
        /// running.
        /// </summary>
        private void Control_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (_isLoading)
                    return;
                ValueChangedEvent?.Invoke();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Number of messages in the current write adapter, 0 when there is none; every upper-grid
        /// row count is taken from it.
        /// </summary>
        private int GetRowCount()
        {
            List<Common.WriteCustomMsg> listCustomMsg = GetListWriteCustomMsg();
            if (listCustomMsg != null)
                return listCustomMsg.Count;
            return 0;
        }

        /// <summary>
        /// Returns the write adapter's message list. The handlers mutate it in place and re-read it
        /// for counts, so they treat it as the adapter's own list. With no adapter, or if reading
        /// it throws, a new empty list is returned, and anything added to that list is not
        /// reachable afterwards.
        /// </summary>
        private List<Common.WriteCustomMsg> GetListWriteCustomMsg()
        {
            try
            {
                List<Common.WriteCustomMsg> listCustomMsg = new List<Common.WriteCustomMsg>();
                if (this._currPlcWrite != null)
                {
                    listCustomMsg = this._currPlcWrite.ListCustomMsg;
                }
                return listCustomMsg;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
            return new List<Common.WriteCustomMsg>();
        }

        /// <summary>
        /// Sets the read-only flag of each editable column from the edit state. In the upper grid
        /// this covers all columns except the index, filler and check columns; in the lower grid,
        /// all except the index, insert-format and filler columns. The excluded columns keep their
        /// designer read-only setting, and the check and insert-format values change only through
        /// their dialogs.
        /// </summary>
        private void SetDataGridViewEnabled(bool bEnabled)
        {
            try
            {
                int nCount = this.dataGridViewCustomWriteInfoGroup.ColumnCount;
                for (int i = 0; i < nCount; i++)
                {
                    var col = this.dataGridViewCustomWriteInfoGroup.Columns[i];
                    if (col != this.colIndex
                        && col != this.colFill
                        && col != this.colDataInsertFormat
                        && col != this.colCheck)
                        col.ReadOnly = (!bEnabled);
                }

                nCount = this.dataGridViewWriteValue.ColumnCount;
                for (int i = 0; i < nCount; i++)
                {
                    var col = this.dataGridViewWriteValue.Columns[i];
                    if (col != this.colWriteValueIndex
                        && col != this.colDataInsertFormat
                        && col != this.colWriteValueFill)
                        col.ReadOnly = (!bEnabled);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Empties the upper grid's rows only; the model list, the lower grid and the selected
        /// message stay as they are.
        /// </summary>
        public void ResetCtrolValue()
        {
            this.dataGridViewCustomWriteInfoGroup.RowCount = 0;
        }

        /// <summary>
        /// Commits any cell still in edit mode in both grids, which pushes its value into the model
        /// through CellValuePushed; the host can call it before reading the data.
        /// </summary>
        public void EndEdit()
        {
            this.dataGridViewCustomWriteInfoGroup.EndEdit();
            this.dataGridViewWriteValue.EndEdit();
        }

        /// <summary>
        /// Makes a message the lower grid's source, or clears the lower grid for null. The row
        /// count drops to 0 first so the virtual grid requests fresh values even when the new
        /// message has as many entries as the old one. The start column header reads StartBit by
        /// default and startPos for Strings and Template, matching the byte conversion in the lower
        /// grid's value handlers.
        /// </summary>
        public void SetWriteCustomMsg(Common.WriteCustomMsg msg)
        {
            try
            {
                _isLoading = true;
                _currWriteCustomMsg = msg;

                dataGridViewWriteValue.RowCount = 0;
                this.colStart.HeaderText = Common.Resource.Resource.StartBit;

                if (this._currWriteCustomMsg != null)
                {
                    // A null ListValue leaves the lower grid with no rows.
                    if(this._currWriteCustomMsg.ListValue != null)
                    {
                        dataGridViewWriteValue.RowCount = this._currWriteCustomMsg.ListValue.Count;
                    }

                    if(this._currWriteCustomMsg.DataContentType == Common.AdapterEnum.DataContentTypes.Strings || this._currWriteCustomMsg.DataContentType == Common.AdapterEnum.DataContentTypes.Template)
                    {
                        this.colStart.HeaderText = Common.Resource.Resource.startPos;
                    }
                    
                }
                // Clearing the flag here also ends a loading phase begun by a caller such as
                // SetCurrInfo.
                _isLoading = false;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
    }
}
