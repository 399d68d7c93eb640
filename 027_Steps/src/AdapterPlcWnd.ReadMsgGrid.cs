/*
 * Runs the context menus and cell events of two grids on the PLC adapter form. dataGridViewMsg
 * lists the current PLC's read messages, held in PlcRead.ListCustomMsg when the protocol is Custom
 * and in PlcRead.ListSpecifyMsg otherwise; dataGridViewSignal lists signals. Menu handlers edit
 * the message list first, then reset the grid's RowCount from GetPlcReadMsgCount, and
 * CellValueNeeded pulls each row's text back from the list. The selected message lives in
 * _currCustomMsg or _currSpecifyMsg, and SetCurrPlcReadMsgValue loads it into the editing
 * controls. Copy and paste keep cloned messages in a buffer per protocol, while column copy and
 * paste go through the system clipboard as CRLF-separated text.
 */
using CommonCtrl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Common;
using Common.Resource;
using PlcProtocolType = Common.AdapterEnum.ProtoTypes;

namespace Steps
{
    public partial class AdapterPlcWnd : Form
    {

        /// <summary>
        /// Handles the items under the column copy/paste submenus. The parent item's text picks the
        /// action: when it equals Resource.ColCopy, one column goes to the clipboard, and any other
        /// parent text means paste into that column.
        /// </summary>
        private void ColCopyPasteMenuItemAddSub_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem menuItem = sender as ToolStripMenuItem;

                // A sender that is not a menu item, or an item not registered in _dicSubMenu, is
                // ignored.
                if(null==menuItem || !_dicSubMenu.ContainsKey(menuItem.Name))
                {
                    return;
                }
                
                // _dicSubMenu maps a submenu item's Name to a tuple: Item1 is the grid it acts on
                // and Item2 is the column index in that grid.
                DataGridView dataGridView = _dicSubMenu[menuItem.Name].Item1;
                int index = _dicSubMenu[menuItem.Name].Item2;

                // A stored column index that is not within the grid's current columns makes the
                // click a no-op.
                if (dataGridView.ColumnCount<= index)
                {
                    return;
                }

                if (menuItem.OwnerItem.Text.Equals(Common.Resource.Resource.ColCopy))
                {
                    int rowCount = dataGridView.RowCount;

                    List<string> listString = new List<string>();
                    // Every row contributes exactly one line, and a null value becomes an empty
                    // line, so line i always matches row i. For example, rows holding "5", null
                    // and "7" give "5\r\n\r\n7".
                    foreach (DataGridViewRow row in dataGridView.Rows)
                    {
                        DataGridViewCell cell = row.Cells[index];

                        string cellText = string.Empty;
                        if(null!=cell.Value)
                        {
                            cellText = cell.Value.ToString();
                        }
                        listString.Add(cellText);
                    }

                    // Zero rows, or a single row with an empty value, give an empty string, which
                    // Clipboard.SetText rejects by throwing; the catch below logs that.
                    Clipboard.SetText(string.Join("\r\n", listString));
                }
                else
                {
                    int rowCount = dataGridView.RowCount;

                    string strTextClipboard = Clipboard.GetText();  //此处为单行文本,测试Excel一行也是单行文本
                    // Clipboard text that is empty or only whitespace leaves the column untouched.
                    if (string.IsNullOrWhiteSpace(strTextClipboard))
                    {
                        return;
                    }
                    
                    // Empty lines are kept, so each line stays matched to its own row and a
                    // blank value inside a copied column does not shift later values.
                    List<string> listString = strTextClipboard.Split(new string[] { "\r\n" }, StringSplitOptions.None).ToList();

                    // Only limited text-box columns and combo-box columns accept a column paste;
                    // for any other column type the pasted text is dropped.
                    DataGridViewColumn dataGridViewColumn = dataGridView.Columns[index];
                    if (dataGridViewColumn is DataGridViewLimitTextBoxColumn)
                    {
                        DataGridViewLimitTextBoxColumn LimitColumn = (dataGridViewColumn as DataGridViewLimitTextBoxColumn);

                        // The column's input type, regex and range are read once and used to check
                        // every pasted line.
                        LimitTextBox.InputType textInputType = LimitColumn.TextInputType;
                        string regexValue = LimitColumn.RegexValue;
                        double min = LimitColumn.Min;
                        double max = LimitColumn.Max;

                        // Lines are matched to rows by index. When there are fewer lines than
                        // rows, the loop stops and later rows keep their values; extra lines past
                        // the last row are never used. For example, two lines pasted into four
                        // rows update only rows 0 and 1.
                        foreach (DataGridViewRow row in dataGridView.Rows)
                        {
                            if (listString.Count <= row.Index)
                            {
                                break;
                            }

                            // A line that fails the column's validation is skipped, and that cell
                            // keeps its old value. Later lines still go to their own rows because
                            // matching is by index, not by count of accepted lines.
                            if (ExternalAdapterWnd.IsValid(listString[row.Index], textInputType, regexValue, min, max))
                            {
                                row.Cells[index].Value = listString[row.Index];
                            }
                        }
                    }
                    else if (dataGridViewColumn is DataGridViewComboBoxColumn)
                    {
                        DataGridViewComboBoxColumn comboColumn = (dataGridViewColumn as DataGridViewComboBoxColumn);

                        // The combo items are turned into strings so that clipboard text can be
                        // compared with the displayed choices.
                        List<string> listItems = new List<string>();
                        foreach (object items in comboColumn.Items)
                        {
                            listItems.Add(items.ToString());
                        }

                        foreach (DataGridViewRow row in dataGridView.Rows)
                        {
                            if(listString.Count<= row.Index)
                            {
                                break;
                            }

                            string strItem = listString[row.Index];

                            // Only text that exactly matches one of the combo's items, compared as
                            // ordinal strings, is written. Anything else leaves the cell as it
                            // was, so the combo cell never receives a value outside its list.
                            if (listItems.Contains(strItem))
                            {
                                row.Cells[index].Value = listString[row.Index];
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // Failures are logged and not rethrown, so a bad clipboard or grid state never
                // escapes the click handler.
                LogFile.LogErr(ex.ToString());
            }
        }

        #region  Current CustomMsg and SpecifyMsg

        /// <summary>
        /// 整个菜单是否能被打开
        /// </summary>
        private void MenuStripMsg_Opening(object sender, CancelEventArgs e)
        {
            // Cancels the message menu when editing is off, when there is no current PLC, or when
            // the pointer is over the column header band. Otherwise it enables items from the
            // message count and from the protocol's copy buffer.
            try
            {
                if (false == _enableEdit || null == _currPlc)
                {
                    e.Cancel = true;
                    return;
                }

                // The menu's opening position is taken from the current mouse position, converted
                // into grid coordinates. A Y value above ColumnHeadersHeight means the pointer is
                // on the headers.
                Point mousePos = dataGridViewMsg.PointToClient(Control.MousePosition);
                if (mousePos.Y < dataGridViewMsg.ColumnHeadersHeight)
                {
                    e.Cancel = true;
                    return;
                }
                //根据是否选中了控件的一行，决定是否启用“删除”、“清空”菜单项
                //根据剪切队列数据是否为空，决定是否启用“粘贴”、“追加粘贴”菜单项
                if (0 == GetPlcReadMsgCount())
                {
                    this.MenuItemDelete.Enabled = false;
                    this.MenuItemClear.Enabled = false;
                }
                else
                {
                    this.MenuItemDelete.Enabled = true;
                    this.MenuItemClear.Enabled = true;
                }

                // Each protocol checks its own buffer. Messages copied while the PLC was Custom do
                // not enable paste after the protocol changes, and the reverse is also true.
                if (_currPlc.ProtoType == PlcProtocolType.Custom)
                {
                    ////根据剪切队列数据是否为空，决定是否启用“粘贴”、“追加粘贴”菜单项
                    if (null == _listCopyCustomMsg || 0 == _listCopyCustomMsg.Count)
                    {
                        this.MenuItemPaste.Enabled = false;
                        this.MenuItemNextLine.Enabled = false;
                    }
                    else
                    {
                        // Overwrite-paste also has to pass Rs485Edit.GetPasteEnabled for this
                        // grid, while append-paste only needs a non-empty buffer.
                        MenuItemPaste.Enabled = Rs485Edit.GetPasteEnabled(dataGridViewMsg);

                        this.MenuItemNextLine.Enabled = true;
                    }
                }
                else
                {
                    ////根据剪切队列数据是否为空，决定是否启用“粘贴”、“追加粘贴”菜单项
                    if (null == _listCopyReadSpecifyMsg || 0 == _listCopyReadSpecifyMsg.Count)
                    {
                        this.MenuItemPaste.Enabled = false;
                        this.MenuItemNextLine.Enabled = false;
                    }
                    else
                    {
                        MenuItemPaste.Enabled = Rs485Edit.GetPasteEnabled(dataGridViewMsg);

                        this.MenuItemNextLine.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 点击菜单时
        /// 向上插入【光标上移1行】
        /// </summary>
        private void MenuItemInsertUp_Click(object sender, EventArgs e)
        {
            // Inserts a blank message at the current row's index, so the new message takes that
            // row's place and the old rows shift down one. With no current cell the index is 0, so
            // the insert goes at the top.
            try
            {
                int nCurrIndex = 0;  //表示当前鼠标光标的Index
                if (null != dataGridViewMsg && null != dataGridViewMsg.CurrentCell)
                {
                    nCurrIndex = dataGridViewMsg.CurrentCell.RowIndex;
                }

                // _currPlc.ProtoType decides which list and which current-message field the insert
                // touches.
                if (_currPlc.ProtoType == PlcProtocolType.Custom)
                {
                    List<ReadCustomMsg> listItem = new List<ReadCustomMsg>();
                    if (null != _currPlc)
                    {
                        listItem = this._currPlc.PlcRead.ListCustomMsg;
                    }

                    // Count equal to the index is allowed, which appends at the end. For example,
                    // with 3 messages and the current row at 1, the new message becomes index 1
                    // and the old rows 1 and 2 move to 2 and 3.
                    if (listItem.Count >= nCurrIndex)
                    {
                        // The new item becomes the current message. The grid is then resized from
                        // the PLC's count, the current cell is moved onto the new row, and
                        // SetCurrPlcReadMsgValue shows the new item in the editing controls.
                        listItem.Insert(nCurrIndex, new ReadCustomMsg());
                        this._currCustomMsg = listItem[nCurrIndex];  //继承上一位的操作
                        ValueChangedEvent?.Invoke();

                        //修改为实际的条目数
                        this.dataGridViewMsg.RowCount = this._currPlc.GetPlcReadMsgCount();

                        //直接将数据保留在文本中，显示到设备属性窗体中
                        this.dataGridViewMsg.CurrentCell = this.dataGridViewMsg.Rows[nCurrIndex].Cells[0];
                        SetCurrPlcReadMsgValue();
                    }
                }
                else
                {
                    List<ReadSpecifyMsg> listItem = new List<ReadSpecifyMsg>();
                    if (null != _currPlc)
                    {
                        listItem = this._currPlc.PlcRead.ListSpecifyMsg;
                    }

                    if (listItem.Count >= nCurrIndex)
                    {
                        // Specify messages are built with the PLC's protocol type, unlike custom
                        // messages, which take no argument.
                        listItem.Insert(nCurrIndex, new ReadSpecifyMsg(_currPlc.ProtoType));
                        this._currSpecifyMsg = listItem[nCurrIndex];  //继承上一位的操作
                        ValueChangedEvent?.Invoke();

                        //修改为实际的条目数
                        this.dataGridViewMsg.RowCount = this._currPlc.GetPlcReadMsgCount();

                        //直接将数据保留在文本中，显示到设备属性窗体中
                        this.dataGridViewMsg.CurrentCell = this.dataGridViewMsg.Rows[nCurrIndex].Cells[0];
                        SetCurrPlcReadMsgValue();
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 点击菜单时
        /// 向下插入【光标下移1行】
        /// </summary>
        private void MenuItemInsertDown_Click(object sender, EventArgs e)
        {
            // Inserts a blank message just below the current row and selects it. The new row is
            // then shown through the same resize, move-cell and SetCurrPlcReadMsgValue steps as
            // inserting above.
            try
            {
                int nCurrIndex = 0;  //表示当前鼠标光标的Index
                if (null != dataGridViewMsg && null != dataGridViewMsg.CurrentCell)
                {
                    nCurrIndex = dataGridViewMsg.CurrentCell.RowIndex;
                }

                if (_currPlc.ProtoType == PlcProtocolType.Custom)
                {
                    List<ReadCustomMsg> listItem = new List<ReadCustomMsg>();
                    if (null != _currPlc)
                    {
                        listItem = this._currPlc.PlcRead.ListCustomMsg;
                    }
                    
                    // An empty list always inserts at 0. Otherwise the index is one past the
                    // current row: with the current row at 2 of 5, the message goes to index 3.
                    // With no current cell, the index 0 becomes 1, so the message goes below the
                    // first row.
                    if (listItem.Count == 0)
                    {
                        nCurrIndex = 0;
                    }
                    else
                    {
                        nCurrIndex++;
                    }

                    listItem.Insert(nCurrIndex, new ReadCustomMsg());
                    this._currCustomMsg = listItem[nCurrIndex];  //继承上一位的操作
                    ValueChangedEvent?.Invoke();

                    //修改为实际的条目数
                    this.dataGridViewMsg.RowCount = this._currPlc.GetPlcReadMsgCount();

                    //直接将数据保留在文本中，显示到设备属性窗体中
                    this.dataGridViewMsg.CurrentCell = this.dataGridViewMsg.Rows[nCurrIndex].Cells[0];
                    SetCurrPlcReadMsgValue();
                }
                else
                {
                    List<ReadSpecifyMsg> listItem = new List<ReadSpecifyMsg>();
                    if (null != _currPlc)
                    {
                        listItem = this._currPlc.PlcRead.ListSpecifyMsg;
                    }

                    if (listItem.Count == 0)
                    {
                        nCurrIndex = 0;
                    }
                    else
                    {
                        nCurrIndex++;
                    }

                    // The specify branch uses the same index rule and builds the message with the
                    // PLC's protocol type.
                    listItem.Insert(nCurrIndex, new ReadSpecifyMsg(_currPlc.ProtoType));
                    this._currSpecifyMsg = listItem[nCurrIndex];  //继承上一位的操作
                    ValueChangedEvent?.Invoke();

                    //修改为实际的条目数
                    this.dataGridViewMsg.RowCount = this._currPlc.GetPlcReadMsgCount();

                    //直接将数据保留在文本中，显示到设备属性窗体中
                    this.dataGridViewMsg.CurrentCell = this.dataGridViewMsg.Rows[nCurrIndex].Cells[0];
                    SetCurrPlcReadMsgValue();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        private void MenuItemDelete_Click(object sender, EventArgs e)
        {
            // Removes the selected rows after a Yes/No confirmation. An empty list returns before
            // the prompt.
            try
            {
                if (_currPlc.ProtoType == PlcProtocolType.Custom)
                {
                    List<ReadCustomMsg> listItem = new List<ReadCustomMsg>();
                    if (null != _currPlc)
                    {
                        listItem = this._currPlc.PlcRead.ListCustomMsg;
                    }
                    if (0 >= listItem.Count)
                    {
                        return;
                    }

                    if (DialogResult.Yes != MessageBox.Show(Resource.makeSureDelete, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        return;
                    }

                    bool bChanged = false;

                    // Keys of the dictionary returned by NetCommWnd.GetSelectRow are used as row
                    // indices into both the message list and the grid rows.
                    Dictionary<int, DataGridViewRow> dicSelect = NetCommWnd.GetSelectRow(this.dataGridViewMsg, false);
                    // ValueChangedEvent is raised once, before any removal, and only when at least
                    // one row is selected. Answering Yes with nothing selected changes nothing.
                    if(dicSelect.Count>0)
                    {
                        bChanged = true;
                        ValueChangedEvent?.Invoke();
                    }

                    foreach (var item in dicSelect)
                    {
                        listItem.RemoveAt(item.Key);
                        this.dataGridViewMsg.Rows.RemoveAt(item.Key);
                    }

                    // The current message is chosen again from whatever row holds the current cell
                    // after removal.
                    int nCurrIndex = 0;  //表示当前鼠标光标的Index
                    if (null != dataGridViewMsg && null != dataGridViewMsg.CurrentCell)
                    {
                        nCurrIndex = dataGridViewMsg.CurrentCell.RowIndex;
                    }
                    // An index at or past the end leaves no current message. For example, with 2
                    // messages left and the current cell on row 2, _currCustomMsg becomes null.
                    if (listItem.Count > nCurrIndex)
                    {
                        _currCustomMsg = listItem[nCurrIndex];
                    }
                    else
                    {
                        _currCustomMsg = null;
                    }

                    // After RowCount is resynced, SetCurrPlcReadMsgValue reloads the editor.
                    // DeleteElementEvent only follows when something was actually selected.
                    this.dataGridViewMsg.RowCount = _currPlc.GetPlcReadMsgCount();

                    //重新显示到设备属性窗体中，以实现光标上移操作
                    SetCurrPlcReadMsgValue();

                    if (bChanged)
                    {
                        DeleteElementEvent?.Invoke();
                    }
                }
                else
                {
                    List<ReadSpecifyMsg> listItem = new List<ReadSpecifyMsg>();
                    if (null != _currPlc)
                    {
                        listItem = this._currPlc.PlcRead.ListSpecifyMsg;
                    }

                    if (0 >= listItem.Count)
                    {
                        return;
                    }

                    if (DialogResult.Yes != MessageBox.Show(Resource.makeSureDelete, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        return;
                    }

                    bool bChanged = false;

                    Dictionary<int, DataGridViewRow> dicSelect = NetCommWnd.GetSelectRow(this.dataGridViewMsg, false);
                    if (dicSelect.Count > 0)
                    {
                        bChanged = true;
                        ValueChangedEvent?.Invoke();
                    }

                    foreach (var item in dicSelect)
                    {
                        listItem.RemoveAt(item.Key);
                        this.dataGridViewMsg.Rows.RemoveAt(item.Key);
                    }

                    int nCurrIndex = 0;  //表示当前鼠标光标的Index
                    if (null != dataGridViewMsg && null != dataGridViewMsg.CurrentCell)
                    {
                        nCurrIndex = dataGridViewMsg.CurrentCell.RowIndex;
                    }
                    // Same rule as the custom branch: an index past the end of the remaining
                    // specify messages leaves _currSpecifyMsg null.
                    if (listItem.Count > nCurrIndex)
                    {
                        _currSpecifyMsg = listItem[nCurrIndex];
                    }
                    else
                    {
                        _currSpecifyMsg = null;
                    }

                    this.dataGridViewMsg.RowCount = _currPlc.GetPlcReadMsgCount();

                    //重新显示到设备属性窗体中，以实现光标上移操作
                    SetCurrPlcReadMsgValue();

                    if (bChanged)
                    {
                        DeleteElementEvent?.Invoke();
                    }
                }

                //添加当为空时无法修改通讯类型bug
                if (this.dataGridViewMsg.RowCount == 0)
                {
                    // Runs after either protocol branch. When no rows remain, both current-message
                    // fields are cleared and the read controls are reset, so no stale message
                    // stays in the editor.
                    SetReadProtoTypeDisplay();

                    _currCustomMsg = null;
                    _currSpecifyMsg = null;

                    ResetCtrolValuePlcRead();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 复制数据
        /// </summary>
        private void MenuItemCopy_Click(object sender, EventArgs e)
        {
            // Copies the selected messages into the buffer for the current protocol. An empty list
            // or an empty selection returns early and leaves any earlier buffer intact.
            try
            {
                if (_currPlc.ProtoType == PlcProtocolType.Custom)
                {
                    List<ReadCustomMsg> listItem = new List<ReadCustomMsg>();
                    if (null != _currPlc)
                    {
                        listItem = this._currPlc.PlcRead.ListCustomMsg;
                    }

                    if (listItem.Count <= 0)
                    {
                        return;
                    }

                    List<int> listIndex = NetCommWnd.GetSelectRow(this.dataGridViewMsg, true).Keys.ToList();
                    if (0 >= listIndex.Count)
                    {
                        return;
                    }

                    // A fresh list replaces the previous buffer for this protocol only, so the
                    // buffer holds just the latest copy. The other protocol's buffer is not
                    // touched.
                    _listCopyCustomMsg = new List<ReadCustomMsg>();

                    // Buffer order follows the key order from GetSelectRow. The buffer stores the
                    // Clone() results, not the list entries themselves.
                    foreach (int nIndex in listIndex)
                    {
                        _listCopyCustomMsg.Add(listItem[nIndex].Clone());
                    }
                }
                else
                {
                    List<ReadSpecifyMsg> listItem = new List<ReadSpecifyMsg>();
                    if (null != _currPlc)
                    {
                        listItem = this._currPlc.PlcRead.ListSpecifyMsg;
                    }

                    if (listItem.Count <= 0)
                    {
                        return;
                    }

                    List<int> listIndex = NetCommWnd.GetSelectRow(this.dataGridViewMsg, true).Keys.ToList();
                    if (0 >= listIndex.Count)
                    {
                        return;
                    }

                    _listCopyReadSpecifyMsg = new List<ReadSpecifyMsg>();

                    foreach (int nIndex in listIndex)
                    {
                        _listCopyReadSpecifyMsg.Add(listItem[nIndex].Clone());
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        private void MenuItemPaste_Click(object sender, EventArgs e)
        {
            try
            {
                // Overwrite paste: bCurrent defaults to true, so pasting starts at the first
                // selected row.
                if (_currPlc.ProtoType == PlcProtocolType.Custom)
                {
                    PasteReadCustomMsg(this.dataGridViewMsg);
                }
                else
                {
                    PasteReadSpecifyMsg(this.dataGridViewMsg);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 另插粘贴
        /// </summary>
        private void MenuItemNextLine_Click(object sender, EventArgs e)
        {
            try
            {
                // Passes false, so pasting starts one row past the last selected row.
                if (_currPlc.ProtoType == PlcProtocolType.Custom)
                {
                    PasteReadCustomMsg(this.dataGridViewMsg, false);
                }
                else
                {
                    PasteReadSpecifyMsg(this.dataGridViewMsg, false);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 执行粘贴读自订指令,并选中粘贴后或插入后的数据项
        /// </summary>
        /// <param name="bCurrent">“true”从所选首行开始粘贴;“false”从所选末行的下一行开始粘贴</param>
        public void PasteReadCustomMsg(DataGridView dataGridView, bool bCurrent = true)
        {
            // Writes the custom-message buffer into the PLC list starting at nStart. Slots that
            // exist are overwritten, and slots past the end are appended, so the list only grows
            // when the paste runs past its end.
            try
            {
                List<int> listSel = new List<int>();

                listSel = NetCommWnd.GetSelectRow(dataGridView, true).Keys.ToList();

                // An empty or missing buffer makes the paste a no-op, even though the selection
                // has already been read.
                if (null == _listCopyCustomMsg || 0 >= _listCopyCustomMsg.Count)
                {
                    return;
                }

                List<ReadCustomMsg> listItem = new List<ReadCustomMsg>();
                if (null != _currPlc)
                {
                    listItem = this._currPlc.PlcRead.ListCustomMsg;
                }

                int nStart = 0;

                // With no selection, pasting starts at row 0.
                if (0 < listSel.Count)
                {
                    if(bCurrent)
                    {
                        nStart = listSel.First();
                    }
                    else
                    {
                        nStart = listSel.Last() + 1;
                    }
                }
                
                int nCount  = _listCopyCustomMsg.Count;
                // Example: with 4 messages, a buffer of 3 and rows 2 to 3 selected, bCurrent true
                // gives nStart 2 and nEnd 4, so items 2 and 3 are replaced and a new item 4 is
                // appended. bCurrent false gives nStart 4 and nEnd 6, so all three are appended.
                int nEnd = nStart + nCount - 1;

                for (int i = nStart, j = 0; i <= nEnd; i++, j++)
                {
                    // Each slot receives its own Clone() of the buffer entry, so pasting the same
                    // buffer twice never puts the same instance in two rows.
                    if (listItem.Count > i)
                    {
                        listItem[i] = _listCopyCustomMsg[j].Clone();
                    }
                    else
                    {
                        listItem.Add(_listCopyCustomMsg[j].Clone());
                    }
                }
                // The last pasted item becomes the current message.
                this._currCustomMsg = listItem[nEnd];  //继承上一位的操作

                // RowCount has to be resynced before the current cell is set, because row nEnd may
                // only exist after the grid grows.
                dataGridView.RowCount = this._currPlc.GetPlcReadMsgCount();

                //选中粘贴后或插入后的数据
                dataGridView.CurrentCell = dataGridView.Rows[nEnd].Cells[0];
                // Each pasted row is marked selected, so the whole pasted block stays highlighted.
                for (int i = nStart; i <= nEnd; i++)
                {
                    dataGridView.Rows[i].Selected = true;
                }

                ValueChangedEvent?.Invoke();

                SetCurrPlcReadMsgValue();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 执行粘贴读特殊命令,并选中粘贴后或插入后的数据项
        /// </summary>
        public void PasteReadSpecifyMsg(DataGridView dataGridView, bool bCurrent = true)
        {
            // Same steps as PasteReadCustomMsg, applied to _listCopyReadSpecifyMsg and
            // PlcRead.ListSpecifyMsg, with _currSpecifyMsg set to the last pasted item.
            try
            {
                List<int> listSel = new List<int>();

                listSel = NetCommWnd.GetSelectRow(dataGridView, true).Keys.ToList();

                if (null == _listCopyReadSpecifyMsg || 0 >= _listCopyReadSpecifyMsg.Count)
                {
                    return;
                }

                List<ReadSpecifyMsg> listItem = new List<ReadSpecifyMsg>();
                if (null != _currPlc)
                {
                    listItem = this._currPlc.PlcRead.ListSpecifyMsg;
                }

                int nStart = 0;

                if (0 < listSel.Count)
                {
                    if (bCurrent)
                    {
                        nStart = listSel.First();
                    }
                    else
                    {
                        nStart = listSel.Last() + 1;
                    }
                }

                int nCount = _listCopyReadSpecifyMsg.Count;
                int nEnd = nStart + nCount - 1;
                
                // Slots inside the list are overwritten and slots past its end are appended, each
                // with its own Clone() of the buffer entry.
                for (int i = nStart, j = 0; i <= nEnd; i++, j++)
                {
                    if (listItem.Count > i)
                    {
                        listItem[i] = _listCopyReadSpecifyMsg[j].Clone();
                    }
                    else
                    {
                        listItem.Add(_listCopyReadSpecifyMsg[j].Clone());
                    }
                }
                this._currSpecifyMsg = listItem[nEnd];  //继承上一位的操作

                dataGridView.RowCount = this._currPlc.GetPlcReadMsgCount();

                //选中粘贴后或插入后的数据
                dataGridView.CurrentCell = dataGridView.Rows[nEnd].Cells[0];
                for (int i = nStart; i <= nEnd; i++)
                {
                    dataGridView.Rows[i].Selected = true;
                }

                ValueChangedEvent?.Invoke();

                SetCurrPlcReadMsgValue();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 清空
        /// </summary>
        private void MenuItemClear_Click(object sender, EventArgs e)
        {
            try
            {
                // Empties the message list for the current protocol after raising
                // ValueChangedEvent. An already empty list returns without any event.
                if (_currPlc.ProtoType == PlcProtocolType.Custom)
                {
                    List<ReadCustomMsg> listItem = new List<ReadCustomMsg>();
                    if (null != _currPlc)
                    {
                        listItem = this._currPlc.PlcRead.ListCustomMsg;
                    }

                    if (0 >= listItem.Count)
                    {
                        return;
                    }

                    ValueChangedEvent?.Invoke();

                    listItem.Clear();
                    // That protocol's copy buffer is emptied too, so Paste and append-paste are
                    // disabled the next time the menu opens.
                    this._listCopyCustomMsg?.Clear();
                }
                else
                {
                    List<ReadSpecifyMsg> listItem = new List<ReadSpecifyMsg>();
                    if (null != _currPlc)
                    {
                        listItem = this._currPlc.PlcRead.ListSpecifyMsg;
                    }

                    if (0 >= listItem.Count)
                    {
                        return;
                    }

                    ValueChangedEvent?.Invoke();

                    listItem.Clear();
                    this._listCopyReadSpecifyMsg?.Clear();
                }

                // Shared reset for both protocols: current messages are cleared, read controls are
                // reset, the editor is reloaded, and DeleteElementEvent is raised.
                SetReadProtoTypeDisplay();

                _currCustomMsg = null;
                _currSpecifyMsg = null;

                ResetCtrolValuePlcRead();
                this.SetCurrPlcReadMsgValue();

                DeleteElementEvent?.Invoke();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #endregion


        #region    readMsgGridView 的方法

        private void dataGridViewMsg_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Switches the edited message when a different data row is clicked. Header clicks
            // (negative indices), having no PLC, and rows at or past the message count are
            // ignored.
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }

                if (null == _currPlc)
                {
                    return;
                }

                int count = _currPlc.PlcRead.GetMsgCount(_currPlc.ProtoType);

                if (e.RowIndex >= count)
                {
                    return;
                }

                if (_currPlc.ProtoType == PlcProtocolType.Custom)
                {
                    // Only one current-message field is kept per protocol, so the other one is
                    // cleared before switching.
                    _currSpecifyMsg = null;

                    // Clicking the row that is already current does nothing, so the editor keeps
                    // whatever it holds.
                    if (_currPlc.PlcRead.ListCustomMsg[e.RowIndex] != this._currCustomMsg)
                    {
                        // The outgoing message is saved from the controls before the current
                        // message changes; doing it in the other order would save the editor into
                        // the newly selected message.
                        GetCurrPlcReadMsgValue();   //离开当前选项时保存本项值

                        this._currCustomMsg = _currPlc.PlcRead.ListCustomMsg[e.RowIndex]; //为选中的数据项切换成新数据
                        SetCurrPlcReadMsgValue();
                    }
                }
                else
                {
                    _currCustomMsg = null;

                    if (_currPlc.PlcRead.ListSpecifyMsg[e.RowIndex] != _currSpecifyMsg)
                    {
                        GetCurrPlcReadMsgValue();   //离开当前选项时保存本项值

                        this._currSpecifyMsg = _currPlc.PlcRead.ListSpecifyMsg[e.RowIndex]; //为选中的数据项切换成新数据
                        SetCurrPlcReadMsgValue();
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewMsg_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // While _isLoading is set, cell changes are not reported as user edits.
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

        private void dataGridViewMsg_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Supplies the grid's cell text from the message list. Headers, having no PLC, and
                // rows at or past the message count get no value.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }

                if (null == _currPlc)
                {
                    return;
                }

                int count = _currPlc.PlcRead.GetMsgCount(_currPlc.ProtoType);

                if (e.RowIndex >= count)
                {
                    return;
                }

                // The index column shows a one-based position: row 0 displays "1". Only this
                // column and the name column are given values here.
                if (e.ColumnIndex == colMsgIndex.Index)
                {
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else if (e.ColumnIndex == colMsgName.Index)
                {
                    if (_currPlc.ProtoType == PlcProtocolType.Custom)
                    {
                        e.Value = _currPlc.PlcRead.ListCustomMsg[e.RowIndex].Name;
                    }
                    else
                    {
                        e.Value = _currPlc.PlcRead.ListSpecifyMsg[e.RowIndex].Name;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewMsg_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Writes an edited cell back into the message list.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }

                // The index and fill columns are never written back. Every other column is stored
                // as the message's Name.
                if (e.ColumnIndex == colMsgIndex.Index || e.ColumnIndex == colMsgFill.Index)
                {
                    return;
                }

                if (null == _currPlc)
                {
                    return;
                }

                int count = _currPlc.PlcRead.GetMsgCount(_currPlc.ProtoType);

                if (e.RowIndex >= count)
                {
                    return;
                }

                string strValue = string.Empty;

                // A null cell value is saved as an empty name.
                if (null != e.Value)
                {
                    strValue = e.Value.ToString();
                }

                if (_currPlc.ProtoType == PlcProtocolType.Custom)
                {
                    _currPlc.PlcRead.ListCustomMsg[e.RowIndex].Name = strValue;
                }
                else
                {
                    _currPlc.PlcRead.ListSpecifyMsg[e.RowIndex].Name = strValue;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Because the DataError event has a handler, the grid's default error dialog is not shown;
        /// this handler drops the error without any further action.
        /// </summary>
        private void dataGridViewMsg_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            
        }
        #endregion

        #region  Current signalData and Common signal

        private void dataGridViewMsg_Scroll(object sender, ScrollEventArgs e)
        {

        }

        private void MenuStripSignal_Opening(object sender, CancelEventArgs e)
        {
            // Cancels the signal menu when editing is off, when there is no PLC, when the pointer
            // is over the headers, or when the protocol has no current message. It then sets item
            // states from the signal count and the signal copy buffer.
            try
            {
                if (false == _enableEdit || null == _currPlc)
                {
                    e.Cancel = true;
                    return;
                }

                Point mousePos = dataGridViewSignal.PointToClient(Control.MousePosition);
                if (mousePos.Y < dataGridViewSignal.ColumnHeadersHeight)
                {
                    e.Cancel = true;
                    return;
                }

                int nCount = 0;
                if (_currPlc.ProtoType == PlcProtocolType.Custom)
                {
                    if (null == _currCustomMsg)
                    {
                        e.Cancel = true;
                        return;
                    }
                    nCount = _currCustomMsg.ListSignal.Count;
                }
                else
                {
                    if (null == _currSpecifyMsg)
                    {
                        e.Cancel = true;
                        return;
                    }
                    nCount = _currSpecifyMsg.ListSignal.Count;
                }

                // Delete, Clear, Order, Signed and Hidden are enabled together, whenever the
                // current message has at least one signal.
                if (0 == nCount)
                {
                    this.SignalMenuItemDelete.Enabled = false;
                    this.SignalMenuItemClear.Enabled = false;
                    this.SignalMenuItemOrder.Enabled = false;
                    this.SignalMenuItemSigned.Enabled = false;
                    this.SignalMenuItemHidden.Enabled = false;
                }
                else
                {
                    this.SignalMenuItemDelete.Enabled = true;
                    this.SignalMenuItemClear.Enabled = true;
                    this.SignalMenuItemOrder.Enabled = true;
                    this.SignalMenuItemSigned.Enabled = true;
                    this.SignalMenuItemHidden.Enabled = true;
                }

                // Unlike the message menu, a single signal buffer, _listCopyAdapterSingle, serves
                // both protocols.
                if (null == _listCopyAdapterSingle || 0 >= _listCopyAdapterSingle.Count)
                {
                    this.SignalMenuItemPaste.Enabled = false;
                    this.SignalMenuItemNextLine.Enabled = false;
                }
                else
                {
                    SignalMenuItemPaste.Enabled = Rs485Edit.GetPasteEnabled(dataGridViewSignal);
                    this.SignalMenuItemNextLine.Enabled = true;
                }

                // Each registered column-paste item is enabled only if
                // ExternalAdapterWnd.IsAllowColPaste accepts its column, and a tooltip explains
                // the disabled state. Items that are not in _dicSubMenu, or whose column index is
                // out of range, keep their previous state.
                foreach (ToolStripMenuItem item in SignalMenuItemColPaste.DropDownItems)
                {
                    if (_dicSubMenu.ContainsKey(item.Name))
                    {
                        DataGridView dataGridView = _dicSubMenu[item.Name].Item1;
                        int columnIndex = _dicSubMenu[item.Name].Item2;

                        if (dataGridView.ColumnCount > columnIndex)
                        {
                            item.Enabled = ExternalAdapterWnd.IsAllowColPaste(dataGridView.Columns[columnIndex]);
                            if (!item.Enabled)
                            {
                                item.ToolTipText = Resource.ClipboardDoesNotCurrInputFormat;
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
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 点击菜单时
        /// 向上插入【光标下移1行】
        /// </summary>
        private void SignalMenuItemInsertUp_Click(object sender, EventArgs e)
        {
            // Inserts a blank signal at the current signal row of the list from
            // GetListAdapterSingle, pushing that row down, and makes the new row current. With no
            // current cell the index is 0.
            try
            {
                int nCurrIndex = 0;  //表示当前鼠标光标的Index
                if (null != dataGridViewSignal && null != dataGridViewSignal.CurrentCell)
                {
                    nCurrIndex = dataGridViewSignal.CurrentCell.RowIndex;
                }

                List<AdapterSignal> listAdapterSignal = GetListAdapterSingle();

                // Count equal to the index appends at the end. ValueChangedEvent below is raised
                // after this check whether or not an insert happened.
                if (listAdapterSignal.Count >= nCurrIndex)
                {
                    listAdapterSignal.Insert(nCurrIndex, new AdapterSignal());

                    //修改为实际的条目数
                    this.dataGridViewSignal.RowCount = listAdapterSignal.Count;
                    this.dataGridViewSignal.CurrentCell = this.dataGridViewSignal.Rows[nCurrIndex].Cells[0];
                }
                ValueChangedEvent?.Invoke();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 点击菜单时
        /// 向下插入【光标上移1】
        /// </summary>
        private void SignalMenuItemInsertDown_Click(object sender, EventArgs e)
        {
            // Inserts a blank signal below the current row and makes it current.
            try
            {
                int nCurrIndex = 0;  //表示当前鼠标光标的Index
                if (null != dataGridViewSignal && null != dataGridViewSignal.CurrentCell)
                {
                    nCurrIndex = dataGridViewSignal.CurrentCell.RowIndex;
                }

                List<AdapterSignal> listAdapterSignal = GetListAdapterSingle();
                // An empty list inserts at 0. Otherwise the index is one past the current row:
                // with the current row at 1 of 3 signals, the new signal lands at index 2.
                if (listAdapterSignal.Count == 0)
                {
                    nCurrIndex = 0;
                }
                else
                {
                    nCurrIndex++;
                }

                listAdapterSignal.Insert(nCurrIndex, new AdapterSignal());

                //修改为实际的条目数
                this.dataGridViewSignal.RowCount = listAdapterSignal.Count;
                this.dataGridViewSignal.CurrentCell = this.dataGridViewSignal.Rows[nCurrIndex].Cells[0];
                ValueChangedEvent?.Invoke();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion
    }
}
