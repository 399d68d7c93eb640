/*
 * Edits the special write messages of the PLC on the current node in two virtual-mode grids. The
 * left grid's rows are the WriteSpecifyMsg items of _currPlcWrite.ListSpecifyMsg. The right grid
 * shows the ListValue entries of whichever message SetWriteSpecifyMsg last selected. Neither grid
 * stores data: CellValueNeeded reads each cell from the model, CellValuePushed writes edits back,
 * and RowCount is reset after every list change so the grid re-queries. _isLoading mutes the
 * change handlers while rows are rebuilt. Context menus insert, delete, copy, paste and clear rows
 * through private clone buffers, while column copy and paste go through the system clipboard.
 */
using Common;
using Common.Resource;
using CommonCtrl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Steps
{
    /// <summary>
    /// 特殊写报文窗口
    /// </summary>
    public partial class WriteSpecifyMsgWnd : Form
    {
        /// <summary>
        /// Raised after any edit that reaches the model: cell edits in either grid, inserts,
        /// deletes, pastes, clears, and changes confirmed in the two dialogs. Subscribers use it to
        /// learn that the data has changed.
        /// </summary>
        public System.Action ValueChangedEvent;//值改变事件
        /// <summary>
        /// Raised only from the message grid's CellValueChanged handler, right after
        /// ValueChangedEvent, and never while _isLoading is set.
        /// </summary>
        public System.Action ElementChangedEvent;//添加或减少模块指令
        /// <summary>
        /// Raised after a delete that removed at least one message row, and after the message list
        /// is cleared. The write-value grid never raises it.
        /// </summary>
        public System.Action DeleteElementEvent;//删除模块指令时需要删除Excel中的行或列

        /// <summary>
        /// The setter only stores the flag. Column read-only state is applied once, from this
        /// value, in the Load handler. Later changes affect only the menus, the dialogs and the
        /// per-cell read-only settings made in CellClick and CellValuePushed.
        /// </summary>
        public bool EnableEdit
        {
            get { return _enableEdit; }
            set { _enableEdit = value; }
        }
        /// <summary>
        /// Setting this property stores the node but does not refresh the grids. SetCurrInfo
        /// assigns the same field and also rebuilds the rows.
        /// </summary>
        public PlcNodeEx CurrNode
        {
            get { return _currNode; }
            set { _currNode = value; }
        }

        /// <summary>
        /// Returns null when no node is set, so every model lookup built on it yields null instead
        /// of throwing.
        /// </summary>
        private Common.AdapterPlc _currPlc //当前选中的PLC
        {
            get {
                if (_currNode == null) return null;
                return _currNode.Plc; }
        }
        /// <summary>
        /// Null whenever _currPlc is null. In that case GetListWriteSpecifyMsg returns an empty
        /// list, and the CellValueNeeded and CellValuePushed handlers for the message grid return
        /// early.
        /// </summary>
        private AdapterPlcWrite _currPlcWrite//当前特殊报文相关信息
        {
            get
            {
                if (_currPlc == null) return null;
                return _currPlc.PlcWrite;
            }
        }
        private bool _enableEdit = true;
        /// <summary>
        /// Set while rows are rebuilt in the constructor, SetCurrInfo and SetWriteSpecifyMsg. Both
        /// CellValueChanged handlers return early while it is true, so a rebuild is not reported as
        /// a user edit. The Load handler clears it for the first time.
        /// </summary>
        private bool _isLoading;//是否正在加载中
        //选中行的特殊报文信息
        private Common.WriteSpecifyMsg _currWriteSpecifyMsg;
        /// <summary>
        /// Holds clones made when Copy is clicked, so later edits to the source rows do not change
        /// what gets pasted. Paste clones each entry again, so repeated pastes insert independent
        /// objects. MenuItemClear empties this buffer.
        /// </summary>
        private List<Common.WriteSpecifyMsg> _listCopySpcMsg = new List<Common.WriteSpecifyMsg>();//复制的寄存器数据信息
        /// <summary>
        /// The same clone buffer for write-value rows. It is filled by WriteValueMenuItemCopy_Click
        /// and emptied by WriteValueMenuItemClear_Click.
        /// </summary>
        private List<Common.SingleDataWrite> _listCopySingleDataWrite = new List<Common.SingleDataWrite>();//复制的写入值数据信息
        private PlcNodeEx _currNode;//当前节点
        /// <summary>
        /// Maps each column copy or paste submenu item's Name to its grid and column index. The key
        /// joins the parent item's name and the column header, for example "MenuItemColCopy-"
        /// followed by the header text, so the copy and paste entries for one column have different
        /// keys.
        /// </summary>
        private Dictionary<string, Tuple<DataGridView, int>> _dicSubMenu = new Dictionary<string, Tuple<DataGridView, int>>();
        /// <summary>
        /// The loading flag is set before InitializeComponent, so any cell change raised while the
        /// designer builds the grids is ignored.
        /// </summary>
        public WriteSpecifyMsgWnd()
        {
            _isLoading = true;
            InitializeComponent();
            // Must run before Init, because InitColCopyMenuItemAdd compares header texts against
            // the resource strings set here and reuses them as submenu captions.
            RefreshLanguage();
            // At this point no node is set, so SetFunType fills the function-code combo with the
            // default list.
            Init();
        }
        /// <summary>
        /// 窗口加载事件
        /// </summary>
        private void WriteSpecifyMsgWnd_Load(object sender, EventArgs e)
        {
            // Applies the edit permission to the columns once. From here on, cell edits are
            // reported through the change events.
            SetDataGridViewEnabled(_enableEdit);
            _isLoading = false;
        }
        /// <summary>
        /// 窗口关闭事件
        /// </summary>
        public void WriteSpecifyMsgWnd_FormClosing(object sender, FormClosingEventArgs e)
        {

        }
        /// <summary>
        /// 刷新语言
        /// </summary>
        private void RefreshLanguage()
        {
            // The designer header texts are overwritten at runtime with resource strings. The
            // names and the register address columns must keep these texts, because column copy
            // and paste look them up by header text.
            colName.HeaderText = Resource.Name;
            colFunType.HeaderText = Resource.FunType;
            colRegAddr.HeaderText = Resource.RegisterAdrress;
            colRegBitAddr.HeaderText = Resource.RegBitAddr;
            colInitValue.HeaderText = Resource.InitialValue;
            colWriteRegCount.HeaderText = Resource.WriteRegCount;

            colFactor.HeaderText = Resource.ChangeRatio;
            colOffset.HeaderText = Resource.ChangeOffset;

            colDataInsertFormat.HeaderText = Resource.DataInsertFormat;

            colLevelIndex.HeaderText = Resource.floorID;
            colStart.HeaderText = Resource.StartBit;
            //寄存器数据信息右键列表
            MenuItemInsertDown.Text = Resource.InsertDown;
            MenuItemInsertUp.Text = Resource.InsertUp;
            MenuItemDelete.Text = Resource.delete;
            MenuItemCopy.Text = Resource.copy;
            MenuItemPaste.Text = Resource.paste;
            MenuItemNextLine.Text = Resource.PasteNextLine;
            MenuItemClear.Text = Resource.Clear;
            //寄存器数据信息 发送内容右键列表
            WriteValueMenuItemInsertDown.Text = Resource.InsertDown;
            WriteValueMenuItemInsertUp.Text = Resource.InsertUp;
            WriteValueMenuItemDelete.Text = Resource.delete;
            WriteValueMenuItemCopy.Text = Resource.copy;
            WriteValueMenuItemPaste.Text = Resource.paste;
            WriteValueMenuItemNextLine.Text = Resource.PasteNextLine;
            WriteValueMenuItemClear.Text = Resource.Clear;

            // The two column items have no Click handler of their own. Their work is done by the
            // submenu items that InitColCopyMenuItemAdd builds under them.
            MenuItemColCopy.Text = Resource.ColCopy;
            MenuItemColPaste.Text = Resource.ColPaste;
        }
        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            // Any failure is logged and the window still opens.
            try
            {
                SetFunType();
                InitColCopyMenuItemAdd();
            }
            catch (Exception ex) { LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// 设置功能码的选择列表
        /// </summary>
        public void SetFunType()
        {
            try
            {
                List<AdapterEnum.FunTypes> listFunType = new List<AdapterEnum.FunTypes>();
                // With no PLC selected, for example during construction, the default write list is
                // used. Otherwise the codes come from the current PLC's protocol type.
                if (_currPlc == null)
                {//未选中PLC时使用默认的功能码列表
                    listFunType = AdapterEnum.DefaultModbusTcpWriteFunTypes.ToList();
                }
                else
                {
                    listFunType = AdapterEnum.GetAllFunTypes(_currPlc.ProtoType, false);
                }
                int nCount = listFunType.Count;
                // Items are cleared first, so calling this again after the node changes does not
                // duplicate entries.
                colFunType.Items.Clear();
                // The empty first item lets a cell show no selection. The text of whatever item is
                // chosen is turned back into a function code by GetFunTypesFromTipText in
                // CellValuePushed.
                colFunType.Items.Add(string.Empty);
                for (int i = 0; i < nCount; i++)
                {
                    // Items are the TipText display strings. CellValueNeeded also shows
                    // TipText(FunType), so a stored code is displayed as one of these items.
                    colFunType.Items.Add(AdapterEnum.TipText(listFunType[i]));
                }
            }
            catch (Exception ex) { LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// 设置当前节点下的所有内容
        /// </summary>
        /// <param name="nodeItem">当前节点</param>
        public void SetCurrInfo(PlcNodeEx nodeItem)
        {
            try
            {
                // Set first so that resizing the grids below does not raise change events.
                _isLoading = true;
                _currNode = nodeItem;
                // Setting the count to zero first makes the grid drop its cached rows and query
                // every cell again, even when the new list has the same length as the old one.
                dataGridViewSpecifyWriteInfoGroup.RowCount = 0;
                dataGridViewSpecifyWriteInfoGroup.RowCount = GetRowCount();

                //重置寄存器写入值
                dataGridViewWriteValue.RowCount = 0;
                // The right grid is emptied and the selected message reset before one is chosen
                // from the current cell.
                _currWriteSpecifyMsg = null;

                //判断当前cell是否为空
                if (dataGridViewSpecifyWriteInfoGroup.CurrentCell != null)
                {
                    List<Common.WriteSpecifyMsg> listWriteSpecifyMsg = GetListWriteSpecifyMsg();
                    int nCount = listWriteSpecifyMsg.Count;
                    // The current cell can remain from the previous node. If its row lies past the
                    // end of the new list, the method stops here and leaves the right grid empty.
                    if (dataGridViewSpecifyWriteInfoGroup.CurrentCell.RowIndex >= nCount) { _isLoading = false; return; }
                    // The message under the current cell becomes the one whose write values are
                    // shown on the right.
                    _currWriteSpecifyMsg = listWriteSpecifyMsg[dataGridViewSpecifyWriteInfoGroup.CurrentCell.RowIndex];

                    //设置寄存器写入值
                    SetWriteSpecifyMsg(_currWriteSpecifyMsg);
                }

                _isLoading = false;
            }
            catch (Exception ex) { Common.LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// 初始化列复制菜单
        /// </summary>
        private void InitColCopyMenuItemAdd()
        {
            try
            {
                // Both submenus are cleared before rebuilding, so a repeated call does not stack
                // duplicate entries.
                MenuItemColCopy.DropDownItems.Clear();
                MenuItemColPaste.DropDownItems.Clear();
                int nDataGridViewColumnCount = dataGridViewSpecifyWriteInfoGroup.ColumnCount;
                for (int i = 0; i < nDataGridViewColumnCount; i++)
                {
                    DataGridViewColumn col = dataGridViewSpecifyWriteInfoGroup.Columns[i];
                    // Only the name, register address and register bit address columns get copy
                    // and paste entries. The name is matched against Resource.Name; the two
                    // address columns are matched against their own current header texts.
                    if (col.HeaderText.Equals(Resource.Name) || col.HeaderText.Equals(colRegAddr.HeaderText) || col.HeaderText.Equals(colRegBitAddr.HeaderText))
                    {
                        ToolStripMenuItem subItemCopy = new ToolStripMenuItem();
                        // The name doubles as the _dicSubMenu key. It combines the parent item's
                        // name with the header, which keeps copy and paste keys distinct for the
                        // same column.
                        subItemCopy.Name = string.Format("{0}-{1}", MenuItemColCopy.Name, col.HeaderText);
                        subItemCopy.Text = col.HeaderText;
                        // Both copy and paste items share one handler, which tells them apart by
                        // the parent item's text.
                        subItemCopy.Click += ColCopyPasteMenuItemAddSub_Click;
                        MenuItemColCopy.DropDownItems.Add(subItemCopy);
                        // Assigning through the indexer overwrites an existing key instead of
                        // throwing on a duplicate.
                        _dicSubMenu[subItemCopy.Name] = new Tuple<DataGridView, int>(dataGridViewSpecifyWriteInfoGroup, col.Index);

                        ToolStripMenuItem subItemPaste = new ToolStripMenuItem();
                        subItemPaste.Name = string.Format("{0}-{1}", MenuItemColPaste.Name, col.HeaderText);
                        subItemPaste.Text = col.HeaderText;
                        subItemPaste.Click += ColCopyPasteMenuItemAddSub_Click;
                        MenuItemColPaste.DropDownItems.Add(subItemPaste);
                        _dicSubMenu[subItemPaste.Name] = new Tuple<DataGridView, int>(dataGridViewSpecifyWriteInfoGroup, col.Index);
                    }
                }
            }
            catch (Exception ex) { LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// 列复制 列粘贴
        /// </summary>
        private void ColCopyPasteMenuItemAddSub_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem cmenu = sender as ToolStripMenuItem;
                // Ignores any sender that is not a registered submenu item.
                if (cmenu == null || !_dicSubMenu.ContainsKey(cmenu.Name)) return;
                DataGridView dataGridView = _dicSubMenu[cmenu.Name].Item1;
                int nDataGridViewColumn = _dicSubMenu[cmenu.Name].Item2;
                // Skips the action if the stored column index no longer exists in the grid.
                if (dataGridView.ColumnCount <= nDataGridViewColumn) return;

                // The parent item's text decides the action. RefreshLanguage sets
                // MenuItemColCopy.Text to Resource.ColCopy, so copy entries match here and every
                // other entry takes the paste branch.
                if (cmenu.OwnerItem.Text.Equals(Resource.ColCopy))//列复制
                {
                    List<string> list = new List<string>();
                    // Builds one line per grid row, in row order. In virtual mode, reading a
                    // cell's Value goes through CellValueNeeded, so the lines are the model's
                    // values. A null value becomes an empty line, which keeps each row at its
                    // position.
                    foreach (DataGridViewRow row in dataGridView.Rows)
                    {
                        DataGridViewCell cell = row.Cells[nDataGridViewColumn];
                        string str = string.Empty;
                        if (cell.Value != null)
                        {
                            str = cell.Value.ToString();
                        }
                        list.Add(str);
                    }
                    // Example: three rows holding "A", nothing and "C" put "A\r\n\r\nC" on the
                    // clipboard.
                    Clipboard.SetText(string.Join("\r\n", list));
                }
                else//列粘贴
                {
                    string strValue = Clipboard.GetText();
                    // An empty or whitespace-only clipboard leaves the grid unchanged.
                    if (string.IsNullOrWhiteSpace(strValue)) return;
                    // Blank lines are kept, so line i goes to row i and a blank value does not
                    // shift later values.
                    List<string> list = strValue.Split(new string[] { "\r\n" }, StringSplitOptions.None).ToList();
                    // The destination column type decides the check. Limit text columns validate
                    // each value with their input type, regex and range. Combo columns accept only
                    // exact item texts. For any other column type, nothing is pasted.
                    DataGridViewColumn destCol = dataGridView.Columns[nDataGridViewColumn];
                    if (destCol is DataGridViewLimitTextBoxColumn)
                    {
                        DataGridViewLimitTextBoxColumn tbCol = destCol as DataGridViewLimitTextBoxColumn;
                        LimitTextBox.InputType inputType = tbCol.TextInputType;
                        string regex = tbCol.RegexValue;
                        double dMin = tbCol.Min;
                        double dMax = tbCol.Max;
                        foreach (DataGridViewRow row in dataGridView.Rows)
                        {
                            // Line i goes to row i. Pasting stops when the clipboard has fewer
                            // lines than the grid has rows, and lines beyond the last row are
                            // never reached.
                            if (list.Count <= row.Index) break;
                            //校验数据合法性
                            bool isPass = ExternalAdapterWnd.IsValid(list[row.Index], inputType, regex, dMin, dMax);
                            // A rejected value is skipped, and that row keeps its old content. An
                            // accepted value is set through the cell, which in virtual mode raises
                            // CellValuePushed and stores it in the model. For the register address
                            // columns, the check is given Min 0 and Max 2147483647 from the
                            // designer.
                            if (isPass)
                            {
                                row.Cells[nDataGridViewColumn].Value = list[row.Index];
                            }
                        }
                    }
                    else if (destCol is DataGridViewComboBoxColumn)
                    {
                        DataGridViewComboBoxColumn cbCol = destCol as DataGridViewComboBoxColumn;
                        List<string> listValue = new List<string>();
                        // Collects the combo's item texts, including the empty first item that
                        // SetFunType adds.
                        foreach (var item in cbCol.Items)
                        {
                            listValue.Add(item.ToString());
                        }
                        foreach (DataGridViewRow row in dataGridView.Rows)
                        {
                            if (list.Count <= row.Index) break;
                            //校验数据合法性
                            string strValue2 = list[row.Index];
                            // List.Contains uses ordinal string equality, so a pasted value must
                            // match a display text exactly, including case.
                            if (listValue.Contains(strValue2))
                            {
                                row.Cells[nDataGridViewColumn].Value = list[row.Index];
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// 寄存器数据信息_选择行事件
        /// </summary>
        private void dataGridViewSpecifyWriteInfoGroup_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clicks on the header row or header column have an index of -1 and are ignored.
                if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
                if (_currPlc == null) return;

                List<Common.WriteSpecifyMsg> listWriteSpecifyMsg = GetListWriteSpecifyMsg();
                int nCount = listWriteSpecifyMsg.Count;
                // Rows past the end of the list have no message behind them.
                if (e.RowIndex >= nCount) return;
                Common.WriteSpecifyMsg writeSpecifyMsg = listWriteSpecifyMsg[e.RowIndex];
                // Any click on a row shows that row's write values in the right grid.
                SetWriteSpecifyMsg(writeSpecifyMsg);
                // For the initial value column, multi-write function codes edit a list in a
                // dialog, while other codes edit the text directly in the cell.
                if (e.ColumnIndex == colInitValue.Index)
                {
                    if (AdapterEnum.IsMultiWriteFunType(writeSpecifyMsg.FunType))
                    {
                        // The cell is made read-only so that the in-place editor does not open;
                        // the dialog is the only editor for a multi-write row.
                        dataGridViewSpecifyWriteInfoGroup.Rows[e.RowIndex].Cells[colInitValue.Index].ReadOnly = true;
                        AddDataWnd wnd = new AddDataWnd();
                        // The dialog receives the message's list. On OK, the dialog's ListData
                        // replaces it; on any other result, nothing is assigned.
                        wnd.ListData = writeSpecifyMsg.ListInitValue;
                        wnd.EnableEdit = _enableEdit;
                        if (wnd.ShowDialog() == DialogResult.OK)
                        {//多写功能码的初始值
                            writeSpecifyMsg.ListInitValue = wnd.ListData;
                            // Invalidating the cell makes CellValueNeeded read GetInitDataStr
                            // again, so the new values are displayed.
                            dataGridViewSpecifyWriteInfoGroup.InvalidateCell(e.ColumnIndex, e.RowIndex);
                            ValueChangedEvent?.Invoke();
                        }
                    }
                    else
                    {
                        // Single-write rows become editable again in place, unless editing is
                        // disabled.
                        dataGridViewSpecifyWriteInfoGroup.Rows[e.RowIndex].Cells[colInitValue.Index].ReadOnly = !_enableEdit;
                    }
                }
            }
            catch (Exception ex) { Common.LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// 数据读取
        /// </summary>
        private void dataGridViewSpecifyWriteInfoGroup_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // The fill column carries no data and stays blank.
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex == colFill.Index) return;

                // With no PLC write data, every cell is left blank.
                if (_currPlcWrite == null) return;

                List<Common.WriteSpecifyMsg> listWriteSpecifyMsg = GetListWriteSpecifyMsg();
                int nCount = listWriteSpecifyMsg.Count;
                // Rows past the end of the list stay blank.
                if (e.RowIndex >= nCount) return;
                Common.WriteSpecifyMsg writeSpecifyMsg = listWriteSpecifyMsg[e.RowIndex];

                if (e.ColumnIndex == colIndex.Index)//序号
                {
                    // Row numbers start at 1: row index 0 shows "1".
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else if (e.ColumnIndex == colName.Index)//名称
                {
                    e.Value = writeSpecifyMsg.Name;
                }
                else if (e.ColumnIndex == colLevelIndex.Index)//层号
                {
                    e.Value = writeSpecifyMsg.LevelIndex;
                }
                else if (e.ColumnIndex == colFunType.Index)//功能码
                {
                    // The function code is shown as its TipText, which matches the combo items
                    // that SetFunType adds.
                    e.Value = AdapterEnum.TipText(writeSpecifyMsg.FunType);
                }
                else if (e.ColumnIndex == colRegAddr.Index)//寄存器地址
                {
                    e.Value = writeSpecifyMsg.RegAddr;
                }
                else if (e.ColumnIndex == colRegBitAddr.Index)//寄存器位地址
                {
                    e.Value = writeSpecifyMsg.RegBitAddr;
                }
                else if (e.ColumnIndex == colInitValue.Index)//初始值
                {
                    // Shows the initial values as the text built by GetInitDataStr. An edit in
                    // CellValuePushed parses comma-separated text back into a list.
                    e.Value = writeSpecifyMsg.GetInitDataStr();
                }
                else if (e.ColumnIndex == colWriteRegCount.Index)//写寄存器个数
                {
                    e.Value = writeSpecifyMsg.WriteRegLen;
                }
            }
            catch (Exception ex) { Common.LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// 特殊报文 数据设置
        /// </summary>
        private void dataGridViewSpecifyWriteInfoGroup_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
                // The index and fill columns have no model field to write to.
                if (e.ColumnIndex == colIndex.Index || e.ColumnIndex == colFill.Index) return;

                // Without PLC write data, there is nothing to store into.
                if (_currPlcWrite == null) return;

                List<Common.WriteSpecifyMsg> listWriteSpecifyMsg = GetListWriteSpecifyMsg();
                int nCount = listWriteSpecifyMsg.Count;
                if (e.RowIndex >= nCount) return;

                string strValue = string.Empty;
                // A null value is stored as an empty string, so every field written below receives
                // a non-null string.
                if (e.Value != null)
                {
                    strValue = e.Value.ToString();
                }

                Common.WriteSpecifyMsg writeSpecifyMsg = listWriteSpecifyMsg[e.RowIndex];
                if (e.ColumnIndex == colName.Index)
                {
                    writeSpecifyMsg.Name = strValue;
                }
                else if (e.ColumnIndex == colLevelIndex.Index)
                {
                    writeSpecifyMsg.LevelIndex = strValue;
                }
                else if (e.ColumnIndex == colFunType.Index)
                {
                    // Turns the chosen display text back into a function code, using the current
                    // PLC's protocol type.
                    AdapterEnum.FunTypes newFunType = AdapterEnum.GetFunTypesFromTipText(strValue, _currPlc.ProtoType);
                    // Switching from a single-write to a multi-write code locks the initial value
                    // cell, so CellClick opens the list dialog instead.
                    if (AdapterEnum.IsSingleToMulti(writeSpecifyMsg.FunType, newFunType))
                    {
                        dataGridViewSpecifyWriteInfoGroup.Rows[e.RowIndex].Cells[colInitValue.Index].ReadOnly = true;
                    }
                    else if (AdapterEnum.IsMultiToSingle(writeSpecifyMsg.FunType, newFunType))
                    {
                        // Switching from multi-write to single-write keeps only the first initial
                        // value. For example, [10, 20, 30] becomes [10] after RemoveRange(1, 2).
                        if (writeSpecifyMsg.ListInitValue.Count > 1)
                        {
                            writeSpecifyMsg.ListInitValue.RemoveRange(1, (writeSpecifyMsg.ListInitValue.Count - 1));
                            dataGridViewSpecifyWriteInfoGroup.InvalidateCell(colInitValue.Index, e.RowIndex);
                        }
                        // The write values are trimmed to their first entry in the same way, and
                        // the right grid is reset to zero rows and then to the new count, so it
                        // shows one row.
                        if (writeSpecifyMsg.ListValue.Count > 1)
                        {
                            writeSpecifyMsg.ListValue.RemoveRange(1, (writeSpecifyMsg.ListValue.Count - 1));
                            dataGridViewWriteValue.RowCount = 0;
                            dataGridViewWriteValue.RowCount = writeSpecifyMsg.ListValue.Count;
                        }
                        // The initial value cell becomes editable in place again, subject to the
                        // edit permission.
                        dataGridViewSpecifyWriteInfoGroup.Rows[e.RowIndex].Cells[colInitValue.Index].ReadOnly = !_enableEdit;
                    }
                    // Assigned only after the comparisons above, because they need the old code.
                    writeSpecifyMsg.FunType = newFunType;
                }
                else if (e.ColumnIndex == colRegAddr.Index)//寄存器地址
                {
                    writeSpecifyMsg.RegAddr = strValue;
                }
                else if (e.ColumnIndex == colRegBitAddr.Index)//寄存器位地址
                {
                    writeSpecifyMsg.RegBitAddr = strValue;
                }
                else if (e.ColumnIndex == colInitValue.Index)//初始值
                {
                    // Empty pieces are dropped, so "1,,2," gives ["1","2"] and empty text gives an
                    // empty list.
                    writeSpecifyMsg.ListInitValue = strValue.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries).ToList();
                }
                else if (e.ColumnIndex == colWriteRegCount.Index)//写寄存器个数
                {
                    // The register count is stored as text. The designer limits the column to
                    // whole numbers from 1 to 64.
                    writeSpecifyMsg.WriteRegLen = strValue;
                }
            }
            catch (Exception ex) { LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// 寄存器数据信息_值更改事件
        /// </summary>
        private void dataGridViewSpecifyWriteInfoGroup_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Changes caused by rebuilding rows are not reported.
                if (_isLoading) return;

                // Both events are raised, value first and then element.
                ValueChangedEvent?.Invoke();
                ElementChangedEvent?.Invoke();
            }
            catch (Exception ex) { Common.LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// 寄存器数据信息_校验事件
        /// </summary>
        private void dataGridViewSpecifyWriteInfoGroup_Validating(object sender, CancelEventArgs e)
        {

        }
        /// <summary>
        /// 寄存器数据信息_滚动条事件
        /// </summary>
        private void dataGridViewSpecifyWriteInfoGroup_Scroll(object sender, ScrollEventArgs e)
        {

        }
        /// <summary>
        /// 寄存器数据信息_错误处理事件
        /// </summary>
        private void dataGridViewSpecifyWriteInfoGroup_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }
        /// <summary>
        /// 寄存器右键菜单打开时事件
        /// </summary>
        private void MenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // The menu never opens when editing is disabled or no PLC is selected, so the menu
                // handlers behind it can use _currPlc.
                if (!_enableEdit || _currPlc == null)
                {
                    e.Cancel = true;
                    return;
                }
                // A right-click over the column headers cancels the menu. The mouse position is
                // converted to grid coordinates and compared with the header height.
                if (dataGridViewSpecifyWriteInfoGroup.PointToClient(Control.MousePosition).Y < dataGridViewSpecifyWriteInfoGroup.ColumnHeadersHeight)
                {
                    e.Cancel = true;
                    return;
                }

                // Delete and clear are enabled only when the list has rows.
                int rowCount = GetRowCount();
                if (rowCount == 0)
                {
                    MenuItemDelete.Enabled = false;
                    MenuItemClear.Enabled = false;
                }
                else
                {
                    MenuItemDelete.Enabled = true;
                    MenuItemClear.Enabled = true;
                }

                // Both paste items need a non-empty copy buffer. Paste at the current row also
                // needs GetPasteEnabled to approve the grid; paste from the next line is enabled
                // whenever the buffer has items.
                if (_listCopySpcMsg == null || _listCopySpcMsg.Count <= 0)
                {
                    MenuItemPaste.Enabled = false;
                    MenuItemNextLine.Enabled = false;
                }
                else
                {
                    MenuItemPaste.Enabled = Rs485Edit.GetPasteEnabled(dataGridViewSpecifyWriteInfoGroup);
                    MenuItemNextLine.Enabled = true;
                }

                // Each column paste entry is enabled according to IsAllowColPaste for its column.
                // When disabled, its tooltip explains that the clipboard does not fit the column's
                // input format.
                foreach (ToolStripMenuItem subItemCopyPaste in MenuItemColPaste.DropDownItems)
                {
                    if (_dicSubMenu.ContainsKey(subItemCopyPaste.Name))
                    {
                        DataGridView dv = _dicSubMenu[subItemCopyPaste.Name].Item1;
                        int nCol = _dicSubMenu[subItemCopyPaste.Name].Item2;
                        if (dv.ColumnCount <= nCol) continue;
                        subItemCopyPaste.Enabled = ExternalAdapterWnd.IsAllowColPaste(dv.Columns[nCol]);
                        if (!subItemCopyPaste.Enabled)
                        {
                            subItemCopyPaste.ToolTipText = Resource.ClipboardDoesNotCurrInputFormat;
                        }
                        else
                        {
                            subItemCopyPaste.ToolTipText = string.Empty;
                        }
                    }
                }
            }
            catch (Exception ex) { Common.LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// 寄存器数据信息_向下插入
        /// </summary>
        private void MenuItemInsertDown_Click(object sender, EventArgs e)
        {
            try
            {
                // Defaults to row 0 when no cell is current.
                int nCurIndex = 0;
                if (dataGridViewSpecifyWriteInfoGroup != null && dataGridViewSpecifyWriteInfoGroup.CurrentCell != null)
                {
                    nCurIndex = dataGridViewSpecifyWriteInfoGroup.CurrentCell.RowIndex;
                }

                List<Common.WriteSpecifyMsg> listMsg = GetListWriteSpecifyMsg();
                // An empty list gets its first item at index 0. Otherwise the new item goes below
                // the current row: with the current row at 2, it is inserted at 3.
                if (listMsg.Count == 0)
                {
                    nCurIndex = 0;
                }
                else
                {
                    nCurIndex = nCurIndex + 1;
                }
                // The new message is built for the current PLC's protocol type. It is inserted
                // directly into the model list that GetListWriteSpecifyMsg returns.
                listMsg.Insert(nCurIndex, new Common.WriteSpecifyMsg(_currPlc.ProtoType, false));

                // RowCount must grow before CurrentCell is set, because the new row index exists
                // only after the count is updated.
                dataGridViewSpecifyWriteInfoGroup.RowCount = GetRowCount();
                dataGridViewSpecifyWriteInfoGroup.CurrentCell = dataGridViewSpecifyWriteInfoGroup.Rows[nCurIndex].Cells[0];

                // The new, empty message becomes the one shown in the right grid.
                SetWriteSpecifyMsg(listMsg[nCurIndex]);
                ValueChangedEvent?.Invoke();
            }
            catch (Exception ex) { Common.LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// 寄存器数据信息_向上插入
        /// </summary>
        private void MenuItemInsertUp_Click(object sender, EventArgs e)
        {
            try
            {
                int nCurIndex = 0;
                if (dataGridViewSpecifyWriteInfoGroup != null && dataGridViewSpecifyWriteInfoGroup.CurrentCell != null)
                {
                    nCurIndex = dataGridViewSpecifyWriteInfoGroup.CurrentCell.RowIndex;
                }

                List<Common.WriteSpecifyMsg> listMsg = GetListWriteSpecifyMsg();
                // Inserting at index Count appends to the end. Any larger index stops the method
                // with no change.
                if (listMsg.Count < nCurIndex) return;

                listMsg.Insert(nCurIndex, new Common.WriteSpecifyMsg(_currPlc.ProtoType, false));

                dataGridViewSpecifyWriteInfoGroup.RowCount = GetRowCount();
                dataGridViewSpecifyWriteInfoGroup.CurrentCell = dataGridViewSpecifyWriteInfoGroup.Rows[nCurIndex].Cells[0];

                SetWriteSpecifyMsg(listMsg[nCurIndex]);
                ValueChangedEvent?.Invoke();
            }
            catch (Exception ex) { Common.LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// 寄存器数据信息_删除
        /// </summary>
        private void MenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                List<Common.WriteSpecifyMsg> listWriteSpecifyMsg = GetListWriteSpecifyMsg();
                int nCount = listWriteSpecifyMsg.Count;
                if (nCount <= 0) return;
                // Nothing is removed unless the user confirms.
                DialogResult dr = MessageBox.Show(Resource.makeSureDelete, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr != DialogResult.Yes) return;

                // Each key is a row index. The entry at that index is removed from both the model
                // list and the grid.
                Dictionary<int, DataGridViewRow> dicSelectRow = NetCommWnd.GetSelectRow(dataGridViewSpecifyWriteInfoGroup, false);
                foreach (var item in dicSelectRow)
                {
                    listWriteSpecifyMsg.RemoveAt(item.Key);
                    dataGridViewSpecifyWriteInfoGroup.Rows.RemoveAt(item.Key);
                }

                int nCurIndex = 0;
                if (dataGridViewSpecifyWriteInfoGroup != null && dataGridViewSpecifyWriteInfoGroup.CurrentCell != null)
                {
                    // The current row after removal decides which message is shown on the right.
                    nCurIndex = dataGridViewSpecifyWriteInfoGroup.CurrentCell.RowIndex;
                }
                // Brings the grid's row count back in line with the model list.
                dataGridViewSpecifyWriteInfoGroup.RowCount = GetRowCount();

                // If the current row now lies past the end of the list, for example after the last
                // rows were deleted, the right grid is cleared.
                if (listWriteSpecifyMsg.Count > nCurIndex)
                {
                    SetWriteSpecifyMsg(listWriteSpecifyMsg[nCurIndex]);
                }
                else
                {
                    SetWriteSpecifyMsg(null);
                }

                // The events are raised only when at least one row was actually removed.
                if (dicSelectRow.Count > 0)
                {
                    //项目属性修改
                    ValueChangedEvent?.Invoke();
                    //Excel删除节点后的通知
                    DeleteElementEvent?.Invoke();
                }
            }
            catch (Exception ex) { Common.LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// 寄存器数据信息_复制
        /// </summary>
        private void MenuItemCopy_Click(object sender, EventArgs e)
        {
            try
            {
                List<Common.WriteSpecifyMsg> listWriteSpecifyMsg = GetListWriteSpecifyMsg();
                int nCount = listWriteSpecifyMsg.Count;
                if (nCount <= 0) return;

                // Each selected row index, in the order the keys are returned, is cloned into the
                // buffer.
                List<int> listSelectRow = NetCommWnd.GetSelectRow(dataGridViewSpecifyWriteInfoGroup).Keys.ToList();
                if (listSelectRow.Count <= 0) return;
                // The buffer is replaced only when something is selected; otherwise the earlier
                // copy is kept.
                _listCopySpcMsg = new List<Common.WriteSpecifyMsg>();
                foreach (int nSelectRow in listSelectRow)
                {
                    _listCopySpcMsg.Add(listWriteSpecifyMsg[nSelectRow].Clone());
                }
            }
            catch (Exception ex) { Common.LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// 寄存器数据信息_粘贴
        /// </summary>
        private void MenuItemPaste_Click(object sender, EventArgs e)
        {
            try
            {
                // Pastes starting at the first selected row, overwriting existing rows from there.
                PasteWriteSpecifyMsg(dataGridViewSpecifyWriteInfoGroup);
            }
            catch (Exception ex) { Common.LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// 寄存器数据信息_下一行开始粘贴
        /// </summary>
        private void MenuItemNextLine_Click(object sender, EventArgs e)
        {
            try
            {
                // Pastes starting just after the last selected row.
                PasteWriteSpecifyMsg(dataGridViewSpecifyWriteInfoGroup, false);
            }
            catch (Exception ex) { Common.LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// 寄存器数据信息_粘贴操作
        /// </summary>
        /// <param name="bCurrent">为true时就在当前行开始粘贴，否则就在次行开始粘贴</param>
        public void PasteWriteSpecifyMsg(DataGridView dataGridView, bool bCurrent = true)
        {
            try
            {
                List<int> listSelectRow = NetCommWnd.GetSelectRow(dataGridView).Keys.ToList();
                // Nothing happens while the copy buffer is empty.
                if (_listCopySpcMsg == null || _listCopySpcMsg.Count <= 0) return;

                List<Common.WriteSpecifyMsg> listWriteSpecifyMsg = GetListWriteSpecifyMsg();
                int nSelectIndex = 0;
                if (listSelectRow.Count > 0)
                {
                    // Example: selected rows {2, 3} and 3 copied items. Current-row paste starts
                    // at 2 and ends at nEndIndex = 2 + 3 - 1 = 4. Next-line paste starts at 3 + 1
                    // = 4 and ends at 6. With no selection, pasting starts at row 0.
                    if (bCurrent) nSelectIndex = listSelectRow.First();
                    else nSelectIndex = listSelectRow.Last() + 1;
                }
                int nLen = _listCopySpcMsg.Count;
                int nEndIndex = nSelectIndex + nLen - 1;
                for (int i = nSelectIndex, j = 0; i <= nEndIndex; i++, j++)
                {
                    // Existing rows are overwritten with fresh clones, and positions past the end
                    // are appended. With a 4-item list and the range 2 to 4, items 2 and 3 are
                    // replaced and a fifth item is added.
                    if (listWriteSpecifyMsg.Count > i)
                    {
                        listWriteSpecifyMsg[i] = _listCopySpcMsg[j].Clone();
                    }
                    else
                    {
                        listWriteSpecifyMsg.Add(_listCopySpcMsg[j].Clone());
                    }
                }

                // The last pasted message becomes the one shown in the right grid.
                SetWriteSpecifyMsg(listWriteSpecifyMsg[nEndIndex]);
                // The row count is updated before the current cell and selection are set, because
                // appended rows do not exist in the grid until then.
                dataGridView.RowCount = GetRowCount();
                dataGridView.CurrentCell = dataGridView.Rows[nEndIndex].Cells[0];
                // Selects the whole pasted range so the user can see what changed.
                for (int i = nSelectIndex; i <= nEndIndex; i++)
                {
                    dataGridView.Rows[i].Selected = true;
                }
                ValueChangedEvent?.Invoke();
            }
            catch (Exception ex) { Common.LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// 寄存器数据信息_清除
        /// </summary>
        private void MenuItemClear_Click(object sender, EventArgs e)
        {
            try
            {
                List<Common.WriteSpecifyMsg> listWriteSpecifyMsg = GetListWriteSpecifyMsg();
                int nCount = listWriteSpecifyMsg.Count;
                if (nCount <= 0) return;
                // The change event is raised before clearing, and only when the list had items.
                ValueChangedEvent?.Invoke();
                listWriteSpecifyMsg.Clear();
                // The copy buffer is emptied too, so the paste items stay disabled until something
                // is copied again.
                _listCopySpcMsg.Clear();
                dataGridViewSpecifyWriteInfoGroup.RowCount = 0;
                // With no message selected, the right grid is emptied and its handlers do nothing.
                SetWriteSpecifyMsg(null);
                DeleteElementEvent?.Invoke();
            }
            catch (Exception ex) { Common.LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// 寄存器数据信息 发送内容_双击写入格式转换
        /// </summary>
        private void dataGridViewWriteValue_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
                // Only the write-format column reacts. This handler is attached to
                // CellContentDoubleClick in the designer.
                if (e.ColumnIndex != colDataInsertFormat.Index) return;
                // With no message selected, there are no write values to edit.
                if (_currWriteSpecifyMsg == null) return;
                List<Common.SingleDataWrite> listSingleDataWirte = _currWriteSpecifyMsg.ListValue;
                int nCount = listSingleDataWirte.Count;
                if (e.RowIndex >= nCount) return;
                Common.SingleDataWrite singleDataWirte = listSingleDataWirte[e.RowIndex];
                if (e.ColumnIndex == colDataInsertFormat.Index)
                {
                    InsertDataFormatWnd wnd = new InsertDataFormatWnd();
                    wnd.EnableEdit = _enableEdit;
                    // The dialog edits a clone, so cancelling leaves the original format
                    // unchanged.
                    wnd.InsertFormat = singleDataWirte.InsertFormat.Clone();
                    if (wnd.ShowDialog() == DialogResult.OK)
                    {
                        // On OK the format is always replaced, but the redraw and the change event
                        // happen only when the dialog reports a change.
                        singleDataWirte.InsertFormat = wnd.InsertFormat;
                        if (wnd.IsChanged)
                        {
                            dataGridViewWriteValue.InvalidateCell(e.ColumnIndex, e.RowIndex);
                            ValueChangedEvent?.Invoke();
                        }
                    }
                }
            }
            catch (Exception ex) { Common.LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// 数据读取
        /// </summary>
        private void dataGridViewWriteValue_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex == colWriteValueFill.Index) return;

                // With no message selected, every cell in the right grid stays blank.
                if (_currWriteSpecifyMsg == null) return;
                List<Common.SingleDataWrite> listSingleDataWirte = _currWriteSpecifyMsg.ListValue;
                int nCount = listSingleDataWirte.Count;
                if (e.RowIndex >= nCount) return;
                Common.SingleDataWrite singleDataWirte = listSingleDataWirte[e.RowIndex];

                if (e.ColumnIndex == colWriteValueIndex.Index)//序号
                {
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else if (e.ColumnIndex == colStart.Index)//起始值
                {
                    // The start column shows the Pos field of the write value.
                    e.Value = singleDataWirte.Pos;
                }
                else if (e.ColumnIndex == colFactor.Index)//变化比例
                {
                    e.Value = singleDataWirte.Factor;
                }
                else if (e.ColumnIndex == colOffset.Index)//偏移量
                {
                    e.Value = singleDataWirte.Offset;
                }
                else if (e.ColumnIndex == colDataInsertFormat.Index)//写入格式转换
                {
                    // The format is displayed through its ToString. The column is read-only and is
                    // edited only through the double-click dialog.
                    e.Value = singleDataWirte.InsertFormat.ToString();
                }
            }
            catch (Exception ex) { Common.LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// 特殊报文 发送内容 数据设置
        /// </summary>
        private void dataGridViewWriteValue_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
                // The index and fill columns have no model field. The format column has no branch
                // below, so an in-place value for it is never stored.
                if (e.ColumnIndex == colWriteValueIndex.Index || e.ColumnIndex == colWriteValueFill.Index) return;

                if (_currWriteSpecifyMsg == null) return;
                List<Common.SingleDataWrite> listSingleDataWirte = _currWriteSpecifyMsg.ListValue;
                int nCount = listSingleDataWirte.Count;
                if (e.RowIndex >= nCount) return;

                // A null value is stored as an empty string.
                string strValue = string.Empty;
                if (e.Value != null)
                {
                    strValue = e.Value.ToString();
                }

                Common.SingleDataWrite singleDataWirte = listSingleDataWirte[e.RowIndex];
                // Start, factor and offset are stored as the text that was entered. The designer
                // limits the start column to whole numbers from 0 to 65535, and the other two to
                // decimal input.
                if (e.ColumnIndex == colStart.Index)//起始值
                {
                    singleDataWirte.Pos = strValue;
                }
                else if (e.ColumnIndex == colFactor.Index)//变化比例
                {
                    singleDataWirte.Factor = strValue;
                }
                else if (e.ColumnIndex == colOffset.Index)//偏移量
                {
                    singleDataWirte.Offset = strValue;
                }
            }
            catch (Exception ex) { Common.LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// 寄存器数据信息 发送内容_值更改事件
        /// </summary>
        private void dataGridViewWriteValue_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Rebuilds done by SetWriteSpecifyMsg are not reported.
                if (_isLoading) return;

                ValueChangedEvent?.Invoke();
            }
            catch (Exception ex) { Common.LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// 寄存器数据信息 发送内容_错误处理事件
        /// </summary>
        private void dataGridViewWriteValue_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }
        /// <summary>
        /// 寄存器数据信息 发送内容右键菜单打开时事件
        /// </summary>
        private void MenuStripWriteValue_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // Cancels the menu when editing is disabled or no message is selected.
                if (!_enableEdit || _currWriteSpecifyMsg == null)
                {
                    e.Cancel = true;
                    return;
                }
                // Cancels the menu when the right-click lands on the column header area.
                if (dataGridViewWriteValue.PointToClient(Control.MousePosition).Y < dataGridViewWriteValue.ColumnHeadersHeight)
                {
                    e.Cancel = true;
                    return;
                }

                // Delete and clear are enabled only when the selected message has write values.
                if (_currWriteSpecifyMsg.ListValue.Count == 0)
                {
                    WriteValueMenuItemDelete.Enabled = false;
                    WriteValueMenuItemClear.Enabled = false;
                }
                else
                {
                    WriteValueMenuItemDelete.Enabled = true;
                    WriteValueMenuItemClear.Enabled = true;
                }

                // Paste is allowed only when the write-value buffer has items. Paste at the
                // current row also needs GetPasteEnabled to approve the grid.
                if (_listCopySingleDataWrite == null || _listCopySingleDataWrite.Count <= 0)
                {
                    WriteValueMenuItemPaste.Enabled = false;
                    WriteValueMenuItemNextLine.Enabled = false;
                }
                else
                {
                    WriteValueMenuItemPaste.Enabled = Rs485Edit.GetPasteEnabled(dataGridViewWriteValue);
                    WriteValueMenuItemNextLine.Enabled = true;
                }
            }
            catch (Exception ex) { Common.LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// 寄存器数据信息 发送内容_向下插入
        /// </summary>
        private void WriteValueMenuItemInsertDown_Click(object sender, EventArgs e)
        {
            try
            {
                // Defaults to row 0 when no cell is current.
                int nCurIndex = 0;
                if (dataGridViewWriteValue != null && dataGridViewWriteValue.CurrentCell != null)
                {
                    nCurIndex = dataGridViewWriteValue.CurrentCell.RowIndex;
                }

                List<Common.SingleDataWrite> listSingleDataWirte = _currWriteSpecifyMsg.ListValue;
                // An empty list inserts at 0; otherwise the new entry goes below the current row,
                // so current row 1 inserts at 2.
                if (listSingleDataWirte.Count == 0)
                {
                    nCurIndex = 0;
                }
                else
                {
                    nCurIndex = nCurIndex + 1;
                }

                // A new write value is created for the current PLC's protocol with content type
                // Data, and inserted into the selected message's list.
                listSingleDataWirte.Insert(nCurIndex, new Common.SingleDataWrite(_currPlc.ProtoType, AdapterEnum.DataContentTypes.Data));

                // The row count is synced before CurrentCell is set, so the new row index exists.
                dataGridViewWriteValue.RowCount = _currWriteSpecifyMsg.ListValue.Count;
                dataGridViewWriteValue.CurrentCell = dataGridViewWriteValue.Rows[nCurIndex].Cells[0];
                ValueChangedEvent?.Invoke();

            }
            catch (Exception ex) { Common.LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// 寄存器数据信息 发送内容_向上插入
        /// </summary>
        private void WriteValueMenuItemInsertUp_Click(object sender, EventArgs e)
        {
            try
            {
                int nCurIndex = 0;
                if (dataGridViewWriteValue != null && dataGridViewWriteValue.CurrentCell != null)
                {
                    nCurIndex = dataGridViewWriteValue.CurrentCell.RowIndex;
                }

                List<Common.SingleDataWrite> listSingleDataWirte = _currWriteSpecifyMsg.ListValue;
                // Index Count appends to the end; any larger index stops the method with no
                // change.
                if (listSingleDataWirte.Count < nCurIndex) return;
                listSingleDataWirte.Insert(nCurIndex, new Common.SingleDataWrite(_currPlc.ProtoType, AdapterEnum.DataContentTypes.Data));

                dataGridViewWriteValue.RowCount = _currWriteSpecifyMsg.ListValue.Count;
                dataGridViewWriteValue.CurrentCell = dataGridViewWriteValue.Rows[nCurIndex].Cells[0];
                ValueChangedEvent?.Invoke();

            }
            catch (Exception ex) { Common.LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// 寄存器数据信息 发送内容_删除
        /// </summary>
        private void WriteValueMenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                List<Common.SingleDataWrite> listSingleDataWirte = _currWriteSpecifyMsg.ListValue;
                int nCount = listSingleDataWirte.Count;
                if (nCount <= 0) return;
                // Nothing is removed unless the user confirms.
                DialogResult dr = MessageBox.Show(Resource.makeSureDelete, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr != DialogResult.Yes) return;

                // Each key is a row index, removed from both the write-value list and the grid.
                Dictionary<int, DataGridViewRow> dicSelectRow = NetCommWnd.GetSelectRow(dataGridViewWriteValue, false);
                foreach (var item in dicSelectRow)
                {
                    listSingleDataWirte.RemoveAt(item.Key);
                    dataGridViewWriteValue.Rows.RemoveAt(item.Key);
                }

                // Brings the row count back in line with the list after the removals.
                dataGridViewWriteValue.RowCount = _currWriteSpecifyMsg.ListValue.Count;

                //项目属性修改
                if (dicSelectRow.Count > 0)
                {
                    ValueChangedEvent?.Invoke();
                }
            }
            catch (Exception ex) { Common.LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// 寄存器数据信息 发送内容_复制
        /// </summary>
        private void WriteValueMenuItemCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // With no message selected, there is nothing to copy.
                if (_currWriteSpecifyMsg == null) return;
                List<Common.SingleDataWrite> listSingleDataWirte = _currWriteSpecifyMsg.ListValue;
                int nCount = listSingleDataWirte.Count;
                if (nCount <= 0) return;

                List<int> listSelectRow = NetCommWnd.GetSelectRow(dataGridViewWriteValue).Keys.ToList();

                if (listSelectRow.Count <= 0) return;
                // The buffer is replaced only when rows are selected. Each copied entry is a
                // clone.
                _listCopySingleDataWrite = new List<Common.SingleDataWrite>();
                foreach (int nSelectRow in listSelectRow)
                {
                    _listCopySingleDataWrite.Add(listSingleDataWirte[nSelectRow].Clone());
                }
            }
            catch (Exception ex) { Common.LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// 寄存器数据信息 发送内容_粘贴
        /// </summary>
        private void WriteValueMenuItemPaste_Click(object sender, EventArgs e)
        {
            try
            {
                PasteSingleDataWrite(dataGridViewWriteValue);
            }
            catch (Exception ex) { Common.LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// 寄存器数据信息 发送内容_下一行开始粘贴
        /// </summary>
        private void WriteValueMenuItemNextLine_Click(object sender, EventArgs e)
        {
            try
            {
                PasteSingleDataWrite(dataGridViewWriteValue, false);
            }
            catch (Exception ex) { Common.LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// 寄存器数据信息 发送内容_粘贴操作
        /// </summary>
        /// <param name="bCurrent">为true时就在当前行开始粘贴，否则就在次行开始粘贴</param>
        public void PasteSingleDataWrite(DataGridView dataGridView, bool bCurrent = true)
        {
            try
            {
                // The same range logic as PasteWriteSpecifyMsg. Example: selected row {0} and 2
                // copied entries give rows 0 to 1 for a current-row paste, and rows 1 to 2 for a
                // next-line paste.
                List<int> listSelectRow = NetCommWnd.GetSelectRow(dataGridView).Keys.ToList();
                if (_listCopySingleDataWrite == null || _listCopySingleDataWrite.Count <= 0) return;

                List<Common.SingleDataWrite> listSingleDataWirte = _currWriteSpecifyMsg.ListValue;
                int nSelectIndex = 0;
                if (listSelectRow.Count > 0)
                {
                    if (bCurrent) nSelectIndex = listSelectRow.First();
                    else nSelectIndex = listSelectRow.Last() + 1;
                }
                int nLen = _listCopySingleDataWrite.Count;
                int nEndIndex = nSelectIndex + nLen - 1;
                for (int i = nSelectIndex, j = 0; i <= nEndIndex; i++, j++)
                {
                    // Existing rows are overwritten with clones, and rows past the end are
                    // appended.
                    if (listSingleDataWirte.Count > i)
                    {
                        listSingleDataWirte[i] = _listCopySingleDataWrite[j].Clone();
                    }
                    else
                    {
                        listSingleDataWirte.Add(_listCopySingleDataWrite[j].Clone());
                    }
                }

                // The row count grows before CurrentCell and the selection refer to appended rows.
                dataGridView.RowCount = _currWriteSpecifyMsg.ListValue.Count;
                dataGridView.CurrentCell = dataGridView.Rows[nEndIndex].Cells[0];
                for (int i = nSelectIndex; i <= nEndIndex; i++)
                {
                    dataGridView.Rows[i].Selected = true;
                }

                ValueChangedEvent?.Invoke();
            }
            catch (Exception ex) { Common.LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// 寄存器数据信息 发送内容_清除
        /// </summary>
        private void WriteValueMenuItemClear_Click(object sender, EventArgs e)
        {
            try
            {
                List<Common.SingleDataWrite> listBodyMsg = _currWriteSpecifyMsg.ListValue;
                int nCount = listBodyMsg.Count;
                if (nCount > 0)
                {
                    // The change event is raised only if there was something to clear, but the
                    // clearing below always runs.
                    ValueChangedEvent?.Invoke();
                }
                listBodyMsg.Clear();
                // Emptying the copy buffer disables write-value paste until the next copy.
                _listCopySingleDataWrite.Clear();
                dataGridViewWriteValue.RowCount = 0;
            }
            catch (Exception ex) { Common.LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// 获取特殊报文行数
        /// </summary>
        private int GetRowCount()
        {
            List<Common.WriteSpecifyMsg> list = GetListWriteSpecifyMsg();
            // Guards against the PLC write data holding no list.
            if (list != null)
            {
                return list.Count;
            }
            return 0;
        }
        /// <summary>
        /// 获取寄存器写值数据信息
        /// </summary>
        private List<Common.WriteSpecifyMsg> GetListWriteSpecifyMsg()
        {
            try
            {
                // Starts from a new empty list that is not stored anywhere. Without PLC write
                // data, callers see zero rows, and anything added to this list is lost.
                List<Common.WriteSpecifyMsg> listWriteSpecifyMsg = new List<WriteSpecifyMsg>();


                if (_currPlcWrite != null)
                {
                    // Returns the model's own list, so callers that Insert, RemoveAt or Clear
                    // change the PLC's data directly.
                    listWriteSpecifyMsg = _currPlcWrite.ListSpecifyMsg;
                }

                return listWriteSpecifyMsg;
            }
            catch (Exception ex) { Common.LogFile.LogErr(ex.ToString()); return new List<WriteSpecifyMsg>(); }
        }
        /// <summary>
        /// 根据权限设置特殊报文相关控件是否可编辑
        /// </summary>
        /// <param name="bEnabled">是否能编辑</param>
        private void SetDataGridViewEnabled(bool bEnabled)
        {
            try
            {
                // Every message column except the index, fill and format columns becomes read-only
                // when editing is off.
                int nDataGridViewColumnCount = dataGridViewSpecifyWriteInfoGroup.ColumnCount;
                for (int i = 0; i < nDataGridViewColumnCount; i++)
                {
                    DataGridViewColumn col = dataGridViewSpecifyWriteInfoGroup.Columns[i];
                    if (col == colIndex || col == colFill || col == colDataInsertFormat) continue;
                    col.ReadOnly = !bEnabled;
                }

                nDataGridViewColumnCount = dataGridViewWriteValue.ColumnCount;
                for (int i = 0; i < nDataGridViewColumnCount; i++)
                {
                    DataGridViewColumn col = dataGridViewWriteValue.Columns[i];
                    // The index, format and fill columns keep their designer read-only setting
                    // whatever the permission is.
                    if (col == colWriteValueIndex || col == colDataInsertFormat || col == colWriteValueFill) continue;
                    col.ReadOnly = !bEnabled;
                }
            }
            catch (Exception ex) { Common.LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// 清空数据
        /// </summary>
        public void ResetCtrolValue()
        {
            // Only the message grid's rows are dropped. The model data and the write-value grid
            // are left as they are.
            dataGridViewSpecifyWriteInfoGroup.RowCount = 0;
        }
        public void EndEdit()
        {
            // Commits any open in-place editor in both grids, so its value reaches the model
            // through CellValuePushed before a caller reads the data.
            dataGridViewSpecifyWriteInfoGroup.EndEdit();
            dataGridViewWriteValue.EndEdit();
        }
        /// <summary>
        /// 设置选中行的寄存器写入值数据信息
        /// </summary>
        public void SetWriteSpecifyMsg(WriteSpecifyMsg msg)
        {
            try
            {
                // Set so that rebuilding the right grid raises no change event.
                _isLoading = true;

                // This field drives every handler of the right grid: cell reads, pushes, the
                // format dialog, and the insert, delete, copy and paste actions.
                _currWriteSpecifyMsg = msg;
                // Resetting the count to zero first forces all cells to be read again. A null
                // message, or a message with no list, leaves the grid empty.
                dataGridViewWriteValue.RowCount = 0;
                if (_currWriteSpecifyMsg != null && _currWriteSpecifyMsg.ListValue != null)
                {
                    dataGridViewWriteValue.RowCount = _currWriteSpecifyMsg.ListValue.Count;
                }

                _isLoading = false;
            }
            catch (Exception ex) { Common.LogFile.LogErr(ex.ToString()); }
        }
    }
}
