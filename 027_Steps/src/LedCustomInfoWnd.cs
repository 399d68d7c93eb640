/*
 * Edits the custom LED state rows of one AdapterLedItem in a borderless form built around a
 * virtual-mode DataGridView. SetCurrInfo binds a node and an LED item. The grid then reads each
 * cell through CellValueNeeded and writes edits through CellValuePushed straight into the item's
 * ListLedCustomInfo, so the grid stores no values and its RowCount must be resynced after every
 * list change. The _isLoading flag keeps binding and startup from raising ValueChangedEvent. Each
 * row's data content type chooses the frame column header texts, the input pattern of the frame
 * editors and whether the input-type cell is read-only. A context menu inserts, deletes, copies,
 * pastes and clears rows through a private copy buffer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common;
using Common.Resource;


namespace Steps
{
    /// <summary>
    /// Every data access goes through _currLedItem, so the grid shows no rows and most handlers
    /// return early until SetCurrInfo has been called.
    /// </summary>
    public class LedCustomInfoWnd : Form
    {
        #region 设定对外属性
        /// <summary>
        /// 是否可编辑
        /// </summary>
        public bool EnableEdit
        {
            get
            {
                return _enableEdit;
            }

            // Setting this only stores the flag. Column read-only states are applied from it once,
            // in the Load handler, and per cell in SetColumnInputTypeReadOnly. Set it before the
            // form loads for the columns to follow it.
            set
            {
                _enableEdit = value;
            }
        }
        #endregion

        #region 构造函数
        public LedCustomInfoWnd()
        {
            // Raised before InitializeComponent so that any CellValueChanged the grid fires while
            // it is being built does not reach ValueChangedEvent. It stays raised until the Load
            // handler clears it.
            _isLoading = true;
            InitializeComponent();
            // Runs after InitializeComponent because it overwrites the header and menu texts that
            // InitializeComponent sets. Init then fills the combo columns' item lists.
            RefreshLanguage();
            Init();
        }
        #endregion

        #region 载入与卸载
        /// <summary>
        /// 载入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LedCustomInfoWnd_Load(object sender, EventArgs e)
        {
            //统一设置DataGridView必要的属性
            SetDataGridViewEnabled(_enableEdit);

            // From here on, grid edits and text changes raise ValueChangedEvent.
            _isLoading = false;
        }

        /// <summary>
        /// 窗口关闭之前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void LedCustomInfoWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        #endregion

        #region 方法
        /// <summary>
        /// 重刷语言
        /// </summary>
        private void RefreshLanguage()
        {
            // Header texts come from Resource for the current language. The four frame columns get
            // the "(Hex)" form, which is the byParameterBase variant that
            // SetDataContentTypeColumnHeaderText restores later.
            colLedType.HeaderText = Resource.LedType;
            colSendDataType.HeaderText = Resource.SendDataType;
            colTargetValue.HeaderText = Resource.SendData;
            colSendHeadBuf.HeaderText = Resource.ReqHead + "(Hex)";
            colSendTailBuf.HeaderText = Resource.ReqTail + "(Hex)";
            colRespLen.HeaderText = Resource.ResponseFrameLen;
            colRespHeadBuf.HeaderText = Resource.ResponseHeader;
            colRespTailBuf.HeaderText = Resource.ResponseEndOfFrame;
            colFactor.HeaderText = Resource.ChangeRatio;
            colOffset.HeaderText = Resource.ChangeOffset;
            colDataContentFormat.HeaderText = Resource.DataContentFormat;
            colInputType.HeaderText = Resource.StringInputType;
            colDataInsertFormat.HeaderText = Resource.DataInsertFormat;
            colCheck.HeaderText = Resource.Crc;

            //refresh MenuStrip
            MenuItemInsertDown.Text = Resource.InsertDown;
            MenuItemInsertUp.Text = Resource.InsertUp;
            MenuItemDelete.Text = Resource.delete;
            MenuItemCopy.Text = Resource.copy;
            MenuItemPaste.Text = Resource.paste;
            MenuItemNextLine.Text = Resource.PasteNextLine;
            // Menu texts are set here only. Their enabled states are decided each time the menu
            // opens.
            MenuItemClear.Text = Resource.Clear;
        }
        #endregion

        #region 初始化
        /// <summary>
        /// 窗体画面控件初始化
        /// </summary>
        private void Init()
        {
            // Each combo column receives the display texts of its enum values from
            // AdapterEnum.Text. CellValuePushed maps the chosen text back through AdapterEnum, so
            // the item texts and the stored values must come from the same Text mapping.
            try
            {
                //三色灯状态
                colLedType.Items.Clear();
                // Items are cleared first so a second call does not duplicate the lists.
                foreach (AdapterEnum.LedTypes value in AdapterEnum.DefaultLedTypes)
                {
                    colLedType.Items.Add(AdapterEnum.Text(value));
                }

                //发送数据类型
                colSendDataType.Items.Clear();
                foreach (AdapterEnum.SendDataTypes value in AdapterEnum.DefaultSendDataTypes)
                {
                    colSendDataType.Items.Add(AdapterEnum.Text(value));
                }
                //数据内容类型
                colDataContentFormat.Items.Clear();
                // The content-type list is built from DefaultWriteDataContentTypes. A stored value
                // outside that set has no matching item in the drop-down.
                foreach (AdapterEnum.DataContentTypes value in AdapterEnum.DefaultWriteDataContentTypes)
                {
                    colDataContentFormat.Items.Add(AdapterEnum.Text(value));
                }
                //字符串输入方式
                colInputType.Items.Clear();
                // CellValuePushed walks this same DefaultInputTypes list to turn the chosen text
                // back into a value.
                foreach (AdapterEnum.InputTypes value in AdapterEnum.DefaultInputTypes)
                {
                    colInputType.Items.Add(AdapterEnum.Text(value));
                }
            }
            catch (Exception ex)
            {
                // On an exception, only the lists filled before the failure remain, and the error
                // is logged.
                LogFile.LogErr(ex.ToString());
            }


        }
        #endregion

        #region 显示当前数据
        /// <summary>
        /// Binds the form to a node and an LED item and rebuilds the virtual rows from the item's
        /// list. The node supplies _currPlc, which row inserts need.
        /// </summary>
        public void SetCurrInfo(PlcNodeEx nodeItem, AdapterLedItem ledItem)
        {
            try
            {
                // Keeps the row-count changes below from raising ValueChangedEvent.
                _isLoading = true;
                _currNode = nodeItem;
                _currLedItem = ledItem;
                // Dropping to zero rows first makes the grid discard every row and fetch all
                // values again through CellValueNeeded, even when the new list has the same length
                // as the old one.
                dataGridViewCustomLedState.RowCount = 0;
                // GetRowCount is 0 when ledItem is null, leaving the grid empty.
                dataGridViewCustomLedState.RowCount = GetRowCount();

                //当前选中单元不为空
                if (dataGridViewCustomLedState.CurrentCell != null)
                {
                    List<LedCustomInfo> listLedState = GetListLedCustomInfo();
                    int nCount = listLedState.Count;
                    // Example: if the current cell is on row 3 and the new list has 2 entries, no
                    // record matches, so the headers are left as they are.
                    if (dataGridViewCustomLedState.CurrentCell.RowIndex >= nCount)
                    {
                        //数据为空或则当前行不存在时case: 行数降低
                        _isLoading = false;
                        return;
                    }
                    //当前操作的记录
                    LedCustomInfo customLedState = listLedState[dataGridViewCustomLedState.CurrentCell.RowIndex];
                    // The four frame headers are shared by all rows, so they follow the row that
                    // holds the current cell.
                    SetDataContentTypeColumnHeaderText(customLedState.DataContentType);
                }
                // Reached only when no early return or exception happened. An exception leaves the
                // flag as it was.
                _isLoading = false;
            }
            catch (Exception ex)
            {
                // If an exception occurs here, _isLoading can stay true, and later edits then
                // raise no ValueChangedEvent until it is cleared again.
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 设置请求帧头，请求帧尾，响应帧头，响应帧尾表头显示信息
        /// </summary>
        /// <param name="t"></param>
        private void SetDataContentTypeColumnHeaderText(AdapterEnum.DataContentTypes t)
        {
            // byParameterBase rows hold hex frames and get the "(Hex)" request headers and the
            // ResponseHeader and ResponseEndOfFrame texts. Every other content type uses the plain
            // ReqHead, ReqTail, ResHeader and ResEnd texts.
            if (t == AdapterEnum.DataContentTypes.byParameterBase)
            {
                colSendHeadBuf.HeaderText = Resource.ReqHead + "(Hex)";
                colSendTailBuf.HeaderText = Resource.ReqTail + "(Hex)";
                colRespHeadBuf.HeaderText = Resource.ResponseHeader;
                colRespTailBuf.HeaderText = Resource.ResponseEndOfFrame;
            }
            else
            {
                colSendHeadBuf.HeaderText = Resource.ReqHead;
                colSendTailBuf.HeaderText = Resource.ReqTail;
                colRespHeadBuf.HeaderText = Resource.ResHeader;
                colRespTailBuf.HeaderText = Resource.ResEnd;
            }
        }

        /// <summary>
        /// 设定指定单元字符串输入方式列是否可编辑
        /// byParameterBase数据内容类型与字符串输入方式列输入不可编辑，
        /// </summary>
        /// <param name="t"></param>
        /// <param name="nRow"></param>
        private void SetColumnInputTypeReadOnly(AdapterEnum.DataContentTypes t, int nRow)
        {
            // This is a cell-level flag. byParameterBase rows always lock the input-type cell. For
            // other types the cell follows _enableEdit, because SetDataGridViewEnabled does not
            // cover this column.
            if (t == AdapterEnum.DataContentTypes.byParameterBase)
            {
                dataGridViewCustomLedState.Rows[nRow].Cells[colInputType.Index].ReadOnly = true;
            }
            else
            {
                // CellValueNeeded calls this whenever the content-format cell is fetched, so the
                // lock is reapplied on every repaint of that cell.
                dataGridViewCustomLedState.Rows[nRow].Cells[colInputType.Index].ReadOnly = !_enableEdit;
            }
        }
        #endregion

        #region dataGridView事件
        /// <summary>
        /// 单击显示字符串输入信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewCustomLedState_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A negative index means a header cell was clicked, and no row exists for it.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                //添加数据判空
                if (_currLedItem == null)
                {
                    return;
                }

                List<LedCustomInfo> listLedCustomInfo = GetListLedCustomInfo();
                int nCount = listLedCustomInfo.Count;
                if (e.RowIndex >= nCount)
                {
                    //数据为空或则当前行不存在时case: 行数降低
                    return;
                }

                //当前选择的行
                LedCustomInfo customLedState = listLedCustomInfo[e.RowIndex];
                // A single click only updates the shared frame headers to match the clicked row.
                SetDataContentTypeColumnHeaderText(customLedState.DataContentType);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 双击弹出请求/响应帧头、尾信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewCustomLedState_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                // Only the read-only insert-format and check columns open dialogs on double-click.
                // Every other column edits in place.
                if (e.ColumnIndex != colDataInsertFormat.Index && e.ColumnIndex != colCheck.Index)
                {
                    return;
                }
                //添加数据判空
                if (_currLedItem == null)
                {
                    return;
                }

                List<LedCustomInfo> listLedCustomInfo = GetListLedCustomInfo();
                int nCount = listLedCustomInfo.Count;
                if (e.RowIndex >= nCount)
                {
                    //数据为空或则当前行不存在时case: 行数降低
                    return;
                }

                //当前操作的记录
                LedCustomInfo customLedState = listLedCustomInfo[e.RowIndex];
                SetDataContentTypeColumnHeaderText(customLedState.DataContentType);
                if (e.ColumnIndex == colDataInsertFormat.Index)
                {
                    InsertDataFormatWnd insertWnd = new InsertDataFormatWnd();
                    insertWnd.EnableEdit = _enableEdit;
                    // The dialog receives a clone, so cancelling leaves the row unchanged. On OK,
                    // the dialog's object replaces the row's InsertFormat.
                    insertWnd.InsertFormat = customLedState.InsertFormat.Clone();
                    if (insertWnd.ShowDialog() == DialogResult.OK)
                    {
                        customLedState.InsertFormat = insertWnd.InsertFormat;
                        // The object is replaced on every OK, but ValueChangedEvent is raised only
                        // when the dialog reports IsChanged.
                        if (insertWnd.IsChanged)
                        {
                            ValueChangedEvent?.Invoke();
                        }
                    }
                }
                else if (e.ColumnIndex == colCheck.Index)
                {
                    AdapterCheckWnd checkWnd = new AdapterCheckWnd(false);
                    // The check dialog follows the same rule: it edits a clone, writes it back on
                    // OK, and raises the event only on IsChanged.
                    checkWnd.CheckInfo = customLedState.CheckInfo.Clone();
                    checkWnd.EnableEdit = _enableEdit;
                    if (checkWnd.ShowDialog() == DialogResult.OK)
                    {
                        customLedState.CheckInfo = checkWnd.CheckInfo;
                        if (checkWnd.IsChanged)
                        {
                            ValueChangedEvent?.Invoke();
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
        /// CellValue 请求事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewCustomLedState_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // The fill column only pads the grid's width and has no backing value.
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex == colFill.Index)
                {
                    return;
                }
                //添加数据判空
                if (_currLedItem == null)
                {
                    return;
                }

                List<LedCustomInfo> listLedCustomInfo = GetListLedCustomInfo();
                int nCount = listLedCustomInfo.Count;
                if (e.RowIndex >= nCount)
                {
                    //数据为空或则当前行不存在时case: 行数降低
                    return;
                }

                //当前操作的记录
                LedCustomInfo customLedState = listLedCustomInfo[e.RowIndex];
                if (e.ColumnIndex == colIndex.Index)
                {
                    // The index column is one-based, derived from the row position: row 0 shows
                    // "1".
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else if (e.ColumnIndex == colLedType.Index)
                {
                    // Enum-backed columns show AdapterEnum.Text, the same strings Init put into
                    // the combo items. This lets the combo cell match its value to an item.
                    e.Value = AdapterEnum.Text(customLedState.LedType);
                }
                else if (e.ColumnIndex == colSendDataType.Index)
                {
                    e.Value = AdapterEnum.Text(customLedState.SendDataType);
                }
                else if (e.ColumnIndex == colTargetValue.Index)
                {
                    // The numeric fields are kept as strings and shown unchanged. Their input
                    // format is limited only by each column's LimitTextBox settings.
                    e.Value = customLedState.LedTargetValue;
                }
                else if (e.ColumnIndex == colSendHeadBuf.Index)
                {
                    e.Value = customLedState.ReqHeadData;
                }
                else if (e.ColumnIndex == colSendTailBuf.Index)
                {
                    e.Value = customLedState.ReqTailData;
                }
                else if (e.ColumnIndex == colRespHeadBuf.Index)
                {
                    e.Value = customLedState.RespHeadData;
                }
                else if (e.ColumnIndex == colRespTailBuf.Index)
                {
                    e.Value = customLedState.RespTailData;
                }
                else if (e.ColumnIndex == colRespLen.Index)
                {
                    e.Value = customLedState.RespLen;
                }
                else if (e.ColumnIndex == colFactor.Index)
                {
                    e.Value = customLedState.Factor;
                }
                else if (e.ColumnIndex == colOffset.Index)
                {
                    e.Value = customLedState.Offset;
                }
                else if (e.ColumnIndex == colDataContentFormat.Index)
                {
                    e.Value = AdapterEnum.Text(customLedState.DataContentType);
                    // Fetching this cell also refreshes the read-only state of the same row's
                    // input-type cell, so the lock tracks the stored content type.
                    SetColumnInputTypeReadOnly(customLedState.DataContentType, e.RowIndex);
                }
                else if (e.ColumnIndex == colInputType.Index)
                {
                    e.Value = AdapterEnum.Text(customLedState.InputType);
                }
                else if (e.ColumnIndex == colDataInsertFormat.Index)
                {
                    // Insert format and check settings are shown as their ToString summaries. They
                    // are edited only through the double-click dialogs.
                    e.Value = customLedState.InsertFormat.ToString();
                }
                else if (e.ColumnIndex == colCheck.Index)
                {
                    e.Value = customLedState.CheckInfo.ToString();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// CellValue 推送事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewCustomLedState_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }

                // Index and fill cells have no stored field, so pushes for them are ignored.
                if (e.ColumnIndex == colIndex.Index || e.ColumnIndex == colFill.Index)
                {
                    return;
                }

                //添加数据判空
                if (_currLedItem == null)
                {
                    return;
                }

                List<LedCustomInfo> listLedCustomInfo = GetListLedCustomInfo();
                int nCount = listLedCustomInfo.Count;
                if (e.RowIndex >= nCount)
                {
                    //数据为空或则当前行不存在时case: 行数降低
                    return;
                }

                //获取当前输入的值，即当前值为下个值
                string nextValue = string.Empty;
                // A cleared cell arrives as null and is stored as an empty string.
                if (e.Value != null)
                {
                    nextValue = e.Value.ToString();
                }

                //当前操作的记录
                LedCustomInfo customLedState = listLedCustomInfo[e.RowIndex];

                if (e.ColumnIndex == colLedType.Index)
                {
                    // Combo texts are turned back into enum values by AdapterEnum. The mapping
                    // depends on the display texts that Init loaded.
                    customLedState.LedType = AdapterEnum.GetLedTypes(nextValue);
                }
                else if (e.ColumnIndex == colSendDataType.Index)
                {
                    customLedState.SendDataType = AdapterEnum.GetSendDataTypes(nextValue);
                }
                else if (e.ColumnIndex == colTargetValue.Index)
                {
                    // Text columns are stored as entered, without parsing.
                    customLedState.LedTargetValue = nextValue;
                }
                else if (e.ColumnIndex == colSendHeadBuf.Index)
                {
                    customLedState.ReqHeadData = nextValue;
                }
                else if (e.ColumnIndex == colSendTailBuf.Index)
                {
                    customLedState.ReqTailData = nextValue;
                }
                else if (e.ColumnIndex == colRespHeadBuf.Index)
                {
                    customLedState.RespHeadData = nextValue;
                }
                else if (e.ColumnIndex == colRespTailBuf.Index)
                {
                    customLedState.RespTailData = nextValue;
                }
                else if (e.ColumnIndex == colRespLen.Index)
                {
                    customLedState.RespLen = nextValue;
                }
                else if (e.ColumnIndex == colFactor.Index)
                {
                    customLedState.Factor = nextValue;
                }
                else if (e.ColumnIndex == colOffset.Index)
                {
                    customLedState.Offset = nextValue;
                }
                else if (e.ColumnIndex == colDataContentFormat.Index)
                {
                    // The combo's SelectedIndexChanged handler compares the new type with the
                    // value stored here. It relies on this push not having happened yet, so the
                    // stored type is still the previous one when that handler runs.
                    customLedState.DataContentType = AdapterEnum.GetDataContentTypes(nextValue);
                }
                else if (e.ColumnIndex == colInputType.Index)
                {
                    // The matching is a linear search by display text. If no text matches,
                    // InputType keeps its previous value.
                    foreach (AdapterEnum.InputTypes value in AdapterEnum.DefaultInputTypes)
                    {
                        if (AdapterEnum.Text(value) == nextValue)
                        {
                            customLedState.InputType = value;
                            break;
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
        /// 数据值变更之后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewCustomLedState_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Suppressed while binding, because refilling rows also raises CellValueChanged.
                if (_isLoading)
                {
                    return;
                }

                //Value变更事件
                ValueChangedEvent?.Invoke();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// DataGridView编辑事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewCustomLedState_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // Runs only while a cell is entering edit mode, so CurrentCell is set here.
                var cur_cell = dataGridViewCustomLedState.CurrentCell;
                DataGridViewRow row = dataGridViewCustomLedState.Rows[cur_cell.RowIndex];

                if (dataGridViewCustomLedState.CurrentCell is DataGridViewTextBoxCell)
                {
                    // Only the four frame columns get a dynamic input pattern. Their column type
                    // makes the editing control a LimitTextBox.
                    if (cur_cell.ColumnIndex == colRespHeadBuf.Index || cur_cell.ColumnIndex == colRespTailBuf.Index ||
                        cur_cell.ColumnIndex == colSendHeadBuf.Index || cur_cell.ColumnIndex == colSendTailBuf.Index)
                    {
                        // The field is kept so CellEndEdit can detach the handler added below.
                        txtBoxCellData = (CommonCtrl.LimitTextBox)e.Control;
                        string saveContent = string.Empty;
                        if (row.Cells[colDataContentFormat.Index].Value != null)
                        {
                            saveContent = row.Cells[colDataContentFormat.Index].Value.ToString();
                        }
                        AdapterEnum.DataContentTypes t = AdapterEnum.GetDataContentTypes(saveContent);
                        // HeadTail and ClientServer rows take text frames, so the editor switches
                        // to the ASCII pattern.
                        if (t == AdapterEnum.DataContentTypes.byParameterHeadTail || t == AdapterEnum.DataContentTypes.byParameterClientServer)
                        {
                            //AscII输入控制  
                            //[^\x00-\x7F] 匹配任何非ASCII值，这是一个Unicode值的十六进制表示法。
                            txtBoxCellData.RegexValue = @"^[\x00 -\x7F]+$";
                            txtBoxCellData.TextInputType = CommonCtrl.LimitTextBox.InputType.CtrlRegex;
                        }
                        else
                        {
                            //指定编辑框内的数据
                            //此正则为Hex输入控制
                            txtBoxCellData.RegexValue = @"^[0-9A-Fa-f\s]+$";
                            // All other content types, byParameterBase included, keep the
                            // hex-digit-and-whitespace pattern the columns start with.
                            txtBoxCellData.TextInputType = CommonCtrl.LimitTextBox.InputType.CtrlRegex;
                        }
                        // The grid can reuse the same editing control for later cells. CellEndEdit
                        // must remove this handler, or it would be attached once more on every
                        // edit.
                        txtBoxCellData.TextChanged += HexInputTextChanged;
                    }
                }
                else if (dataGridViewCustomLedState.CurrentCell is DataGridViewComboBoxCell)
                {
                    if (cur_cell.ColumnIndex == colDataContentFormat.Index)
                    {
                        // A content-type change must clear the row's frame texts at once, before
                        // the value is committed. For that, the combo editor's selection changes
                        // are watched until CellEndEdit unhooks them.
                        this.comboBoxDataContentFormat = e.Control as ComboBox;
                        if (this.comboBoxDataContentFormat == null)
                        {
                            return;
                        }

                        this.comboBoxDataContentFormat.SelectedIndexChanged += comboBoxDataContentFormat_SelectedIndexChanged;
                    }
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// hex控件文本框文本改变时按字节分隔
        /// </summary>
        private void HexInputTextChanged(object sender, EventArgs e)
        {
            try
            {
                // Reformatting applies only to rows whose displayed content type is
                // byParameterBase. Frame texts of other types are left as typed.
                if (this.dataGridViewCustomLedState.CurrentCell != null)
                {
                    var row = dataGridViewCustomLedState.Rows[this.dataGridViewCustomLedState.CurrentCell.RowIndex];
                    string saveContent = string.Empty;
                    if (row.Cells[colDataContentFormat.Index].Value != null)
                    {
                        saveContent = row.Cells[colDataContentFormat.Index].Value.ToString();
                    }
                    if (AdapterEnum.GetDataContentTypes(saveContent) != AdapterEnum.DataContentTypes.byParameterBase)
                    {
                        return;
                    }
                }
                var txtBox = sender as CommonCtrl.LimitTextBox;
                if (txtBox == null)
                {
                    return;
                }

                // The caret is kept in place across reformatting. The text left of the caret is
                // formatted on its own, and its new length becomes the caret position.
                int selStartIndex = txtBox.SelectionStart;
                string textLeft = AdapterConvert.HexStrEmptyFormat(txtBox.Text.Substring(0, selStartIndex));
                string textRight = txtBox.Text.Substring(selStartIndex);
                var displayTxt = AdapterConvert.HexStrEmptyFormat(txtBox.Text);
                selStartIndex = textLeft.Length;
                // If the formatted left part has an even, nonzero length and non-blank text
                // remains to the right, the caret moves two more characters. Example: left part
                // "ABCD" (length 4) with "12" on the right gives caret 6.
                if (selStartIndex > 0 && selStartIndex % 2 == 0 && !string.IsNullOrWhiteSpace(textRight))
                {
                    selStartIndex += 2;
                }

                // Assigning a different Text raises TextChanged again, so this handler runs once
                // more on the already formatted text.
                txtBox.Text = displayTxt;
                txtBox.SelectionStart = selStartIndex;
                // Forwards the edit so ValueChangedEvent fires during typing, subject to the
                // _isLoading check.
                Control_TextChanged(sender, new EventArgs());
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// ComboBox change事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxDataContentFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                var combobox = sender as ComboBox;
                if (combobox == null)
                {
                    return;
                }

                // With no current cell, there is no row to adjust.
                if (this.dataGridViewCustomLedState.CurrentCell != null)
                {
                    //添加数据判空
                    if (_currLedItem == null)
                    {
                        return;
                    }

                    List<LedCustomInfo> listLedCustomInfo = GetListLedCustomInfo();
                    int nCount = listLedCustomInfo.Count;
                    int indexCurrRow = this.dataGridViewCustomLedState.CurrentCell.RowIndex;
                    if (indexCurrRow >= nCount)
                    {
                        //数据为空或则当前行不存在时case: 行数降低
                        return;
                    }

                    // The combo's visible text is parsed back to a content type. The row's stored
                    // type is still the old one at this point.
                    AdapterEnum.DataContentTypes nextValue = AdapterEnum.GetDataContentTypes(combobox.Text);

                    //数据类型获取的值不同于原始值时
                    if (listLedCustomInfo[indexCurrRow].DataContentType != nextValue)
                    {
                        //清空变更前的值
                        if (listLedCustomInfo[indexCurrRow].DataContentType == AdapterEnum.DataContentTypes.byParameterBase)
                        {
                            // Leaving byParameterBase clears the four frame texts, which were
                            // entered under the hex rules.
                            listLedCustomInfo[indexCurrRow].ReqHeadData = string.Empty;
                            listLedCustomInfo[indexCurrRow].ReqTailData= string.Empty;
                            listLedCustomInfo[indexCurrRow].RespHeadData = string.Empty;
                            listLedCustomInfo[indexCurrRow].RespTailData= string.Empty;
                            //局部刷新DataGridView
                            this.dataGridViewCustomLedState.InvalidateCell(this.colSendHeadBuf.Index, indexCurrRow);
                            // The cleared values reach the screen only when these cells are
                            // fetched again through CellValueNeeded, so each one is invalidated.
                            this.dataGridViewCustomLedState.InvalidateCell(this.colSendTailBuf.Index, indexCurrRow);
                            this.dataGridViewCustomLedState.InvalidateCell(this.colRespHeadBuf.Index, indexCurrRow);
                            this.dataGridViewCustomLedState.InvalidateCell(this.colRespTailBuf.Index, indexCurrRow);
                        }
                        else if (nextValue == AdapterEnum.DataContentTypes.byParameterBase)
                        {
                            // Entering byParameterBase clears the frames too and resets InputType
                            // to inputByString, because this type locks the input-type cell.
                            // Switching between two other types keeps the frame texts.
                            listLedCustomInfo[indexCurrRow].ReqHeadData = string.Empty;
                            listLedCustomInfo[indexCurrRow].ReqTailData = string.Empty;
                            listLedCustomInfo[indexCurrRow].RespHeadData = string.Empty;
                            listLedCustomInfo[indexCurrRow].RespTailData= string.Empty;
                            listLedCustomInfo[indexCurrRow].InputType = AdapterEnum.InputTypes.inputByString;

                            //局部刷新DataGridView
                            this.dataGridViewCustomLedState.InvalidateCell(this.colSendHeadBuf.Index, indexCurrRow);
                            this.dataGridViewCustomLedState.InvalidateCell(this.colSendTailBuf.Index, indexCurrRow);
                            this.dataGridViewCustomLedState.InvalidateCell(this.colRespHeadBuf.Index, indexCurrRow);
                            this.dataGridViewCustomLedState.InvalidateCell(this.colRespTailBuf.Index, indexCurrRow);
                            this.dataGridViewCustomLedState.InvalidateCell(this.colInputType.Index, indexCurrRow);
                        }
                        //数据内容类型文本信息
                        SetDataContentTypeColumnHeaderText(nextValue);
                        // Headers and the input-type lock follow the new type immediately, without
                        // waiting for the value to be pushed.
                        SetColumnInputTypeReadOnly(nextValue, indexCurrRow);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 编辑框输入内容变更时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Shares the loading guard with CellValueChanged. During one hex edit, both paths
                // can raise ValueChangedEvent.
                if (_isLoading)
                {
                    return;
                }

                //Value变更事件
                ValueChangedEvent?.Invoke();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 当前单元格修改结束
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewCustomLedState_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                //局部控件
                if (txtBoxCellData != null)
                {
                    // Detaches the handlers that EditingControlShowing attached, so the next edit
                    // starts with exactly one of each.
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
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 验证值改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewCustomLedState_Validating(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// 滚动条滚动时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewCustomLedState_Scroll(object sender, ScrollEventArgs e)
        {
        }

        /// <summary>
        /// dataGrid数据错误
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewCustomLedState_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }
        #endregion

        #region 弹出菜单及菜单项
        /// <summary>
        /// MenuStrip弹出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                //未开启编辑 或则 当前操作单元为空  不弹出菜单
                if (!_enableEdit || _currLedItem == null)
                {
                    // With editing off or nothing bound, no row operation applies, so the menu
                    // does not open.
                    e.Cancel = true;
                    return;
                }

                //鼠标不在数据单元
                if (dataGridViewCustomLedState.PointToClient(Control.MousePosition).Y < dataGridViewCustomLedState.ColumnHeadersHeight)
                {
                    // A right-click on the column header area cancels the menu. Only the data area
                    // offers row operations.
                    e.Cancel = true;
                    return;
                }

                //数据为空
                if (GetRowCount() == 0)
                {
                    // Delete and Clear need at least one row.
                    MenuItemDelete.Enabled = false;
                    MenuItemClear.Enabled = false;
                }
                else
                {
                    MenuItemDelete.Enabled = true;
                    MenuItemClear.Enabled = true;
                }

                //判断剪贴板里是否有数据
                if (_listCopyCustomLed == null || _listCopyCustomLed.Count <= 0)
                {
                    // Both paste items need a non-empty copy buffer. Pasting at the current row
                    // also depends on the grid state, as judged by Rs485Edit.GetPasteEnabled.
                    MenuItemPaste.Enabled = false;
                    MenuItemNextLine.Enabled = false;
                }
                else
                {
                    MenuItemPaste.Enabled = Rs485Edit.GetPasteEnabled(dataGridViewCustomLedState);
                    MenuItemNextLine.Enabled = true;
                }
            }
            catch (Exception ex)
            {

                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 向下插入 点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemInsertDown_Click(object sender, EventArgs e)
        {
            try
            {
                // With no current cell, the insert position starts at row 0.
                int indexRow = 0;
                if (dataGridViewCustomLedState != null && dataGridViewCustomLedState.CurrentCell != null)
                {
                    indexRow = dataGridViewCustomLedState.CurrentCell.RowIndex;
                }

                List<LedCustomInfo> listLedCustomInfo = GetListLedCustomInfo();
                //插入前无任何行
                if (listLedCustomInfo.Count == 0)
                {
                    indexRow = 0;
                }
                else
                {
                    // Inserts below the current row. Example: current row 2 puts the new entry at
                    // index 3.
                    indexRow++;
                }

                // New entries are built from the bound device's ProtoType. Without a node and Plc
                // this throws, the error is logged and nothing is inserted.
                listLedCustomInfo.Insert(indexRow, new LedCustomInfo(_currPlc.ProtoType));
                // The virtual grid learns of the new entry only through RowCount. The current cell
                // then moves to the inserted row.
                dataGridViewCustomLedState.RowCount = GetRowCount();
                dataGridViewCustomLedState.CurrentCell = dataGridViewCustomLedState.Rows[indexRow].Cells[0];

                //Value变更事
                ValueChangedEvent?.Invoke();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 向上插入 点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemInsertUp_Click(object sender, EventArgs e)
        {
            try
            {
                int indexRow = 0;
                if (dataGridViewCustomLedState != null && dataGridViewCustomLedState.CurrentCell != null)
                {
                    indexRow = dataGridViewCustomLedState.CurrentCell.RowIndex;
                }
                List<LedCustomInfo> listLedCustomInfo = GetListLedCustomInfo();
                // The new entry takes the current row's index and pushes the current entry down.
                // Example: current row 2 inserts at 2, and the old row 2 becomes row 3.
                if (listLedCustomInfo.Count >= indexRow)
                {
                    listLedCustomInfo.Insert(indexRow, new LedCustomInfo(_currPlc.ProtoType));
                    dataGridViewCustomLedState.RowCount = GetRowCount();
                    dataGridViewCustomLedState.CurrentCell = dataGridViewCustomLedState.Rows[indexRow].Cells[0];
                    //Value变更事件
                    ValueChangedEvent?.Invoke();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 删除 点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                List<LedCustomInfo> listLedCustomInfo = GetListLedCustomInfo();
                if (listLedCustomInfo.Count <= 0)
                {
                    return;
                }
                if (MessageBox.Show(Resource.makeSureDelete, Resource.ask,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                // Each selected row's index is removed from both the list and the grid rows.
                // RowCount is then resynced to the list.
                Dictionary<int, DataGridViewRow> rowList = NetCommWnd.GetSelectRow(dataGridViewCustomLedState, false);
                foreach (var row in rowList)
                {
                    listLedCustomInfo.RemoveAt(row.Key);
                    dataGridViewCustomLedState.Rows.RemoveAt(row.Key);
                }

                dataGridViewCustomLedState.RowCount = GetRowCount();
                // The event fires only if a row was actually removed.
                if (rowList.Count > 0)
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
        /// 复制 点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemCopy_Click(object sender, EventArgs e)
        {
            try
            {
                List<LedCustomInfo> listLedCustomInfo = GetListLedCustomInfo();
                if (listLedCustomInfo.Count <= 0)
                {
                    return;
                }

                //这里会获取选择的行
                var rowList = NetCommWnd.GetSelectRow(dataGridViewCustomLedState, true);
                List<int> listIndex = rowList.Keys.ToList<int>();
                if (listIndex.Count <= 0)
                {
                    return;
                }

                // Each copy replaces the buffer instead of adding to it.
                _listCopyCustomLed = new List<LedCustomInfo>();

                foreach (int indexRow in listIndex)
                {
                    // Entries are cloned so that later edits to the source rows do not change the
                    // copied values.
                    _listCopyCustomLed.Add(listLedCustomInfo[indexRow].Clone());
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
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemPaste_Click(object sender, EventArgs e)
        {
            try
            {
                PasteLedCustomInfo(dataGridViewCustomLedState);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 下一行开始粘贴
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemNextLine_Click(object sender, EventArgs e)
        {
            try
            {
                PasteLedCustomInfo(dataGridViewCustomLedState, false);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 粘贴LedCustomInfo
        /// </summary>
        /// <param name="dataGridView"></param>
        /// <param name="bCurrent">true:当前行开始粘贴，false:下一行开始粘贴</param>
        public void PasteLedCustomInfo(DataGridView dataGridView, bool bCurrent = true)
        {
            try
            {
                //这里会获取选择的行
                var rowList = NetCommWnd.GetSelectRow(dataGridView, true);
                List<int> listIndex = rowList.Keys.ToList<int>();
                // Nothing happens until a copy has filled the buffer.
                if (_listCopyCustomLed == null || _listCopyCustomLed.Count <= 0)
                {
                    return;
                }

                List<LedCustomInfo> listLedCustomInfo = GetListLedCustomInfo();
                int indexRow = 0;
                if (listIndex.Count > 0)
                {
                    if (bCurrent)
                    {
                        // Pasting starts at the first selected row, or right after the last
                        // selected one for the next-line variant. With no selection, it starts at
                        // row 0.
                        indexRow = listIndex.First();
                    }
                    else
                    {
                        indexRow = listIndex.Last() + 1;
                    }
                }

                int nLen = _listCopyCustomLed.Count;
                // nMax is the last row written. Example: start 3 with 2 copied entries writes rows
                // 3 and 4, so nMax is 4.
                int nMax = indexRow + nLen - 1;

                //开始粘贴
                for (int i = indexRow, k = 0; i <= nMax; i++, k++)
                {
                    // Rows that already exist are overwritten, and rows past the end are appended.
                    // A paste near the end therefore grows the list.
                    if (listLedCustomInfo.Count > i)
                    {
                        // Each paste clones again, so the same buffer can be pasted repeatedly
                        // without sharing objects between rows.
                        listLedCustomInfo[i] = _listCopyCustomLed[k].Clone();
                    }
                    else
                    {
                        listLedCustomInfo.Add(_listCopyCustomLed[k].Clone());
                    }
                }

                dataGridView.RowCount = GetRowCount();
                // RowCount must be updated before Rows[nMax] is used. The pasted block is then
                // selected, with the last pasted row as current.
                dataGridView.CurrentCell = dataGridView.Rows[nMax].Cells[0];
                for (int i = indexRow; i <= nMax; i++)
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
        /// 清除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemClear_Click(object sender, EventArgs e)
        {
            try
            {
                List<LedCustomInfo> listLedCustomInfo = GetListLedCustomInfo();
                //有数据则导致数据变更
                if (listLedCustomInfo.Count > 0)
                {
                    //Value变更事件
                    ValueChangedEvent?.Invoke();
                }
                // ValueChangedEvent fires before the rows are removed, and only if there were
                // rows.
                listLedCustomInfo.Clear();
                // Clearing also empties the copy buffer, so both paste items are disabled
                // afterwards.
                _listCopyCustomLed.Clear();
                dataGridViewCustomLedState.RowCount = 0;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 获取数据行数
        /// </summary>
        /// <returns></returns>
        private int GetRowCount()
        {
            // The count is read fresh from the bound list each time, which keeps RowCount in step
            // with it.
            List<LedCustomInfo> listLedCustomInfo =  GetListLedCustomInfo();
            if (listLedCustomInfo != null)
            {
                return listLedCustomInfo.Count;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 获取数据信息
        /// </summary>
        /// <returns></returns>
        private List<LedCustomInfo> GetListLedCustomInfo()
        {
            try
            {
                // This is the item's own list, so callers that insert, remove or edit entries
                // change the bound item directly. With nothing bound, a new empty list is returned
                // and any change to it is discarded.
                List<LedCustomInfo> listLedCustomInfo = new List<LedCustomInfo>();
                if (_currLedItem != null)
                {
                    listLedCustomInfo = _currLedItem.ListLedCustomInfo;
                }
                return listLedCustomInfo;
            }
            catch (Exception ex)
            {
                // On failure, callers get an empty list, so they see zero rows instead of an
                // exception.
                LogFile.LogErr(ex.ToString());
                return new List<LedCustomInfo>();
            }
        }
        #endregion

        #region 设定DataGridView可编辑性
        /// <summary>
        /// 设定DataGridView可编辑性
        /// </summary>
        /// <param name="bEnabled"></param>
        private void SetDataGridViewEnabled(bool bEnabled)
        {
            try
            {
                // Applied once at Load. colInputType is set per cell by
                // SetColumnInputTypeReadOnly. The index, insert-format, check and fill columns
                // stay read-only, and their dialogs receive EnableEdit instead.
                colLedType.ReadOnly = !bEnabled;
                colSendDataType.ReadOnly = !bEnabled;
                colTargetValue.ReadOnly = !bEnabled;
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
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// Empties only the grid. The bound item and its list are untouched, and the next
        /// SetCurrInfo restores the rows.
        /// </summary>
        public void ResetCtrolValue()
        {
            dataGridViewCustomLedState.RowCount = 0;
        }

        /// <summary>
        /// 强制结束编辑
        /// </summary>
        public void EndEdit()
        {
            // Commits any cell still in edit mode, so CellValuePushed writes it into the list.
            // Call this before reading the bound item.
            dataGridViewCustomLedState.EndEdit();
        }
        #endregion

        #region 定义对外事件
        /// <summary>
        /// A public delegate field raised after changes made outside loading. Subscribers can
        /// receive it more than once for a single edit.
        /// </summary>
        public Action ValueChangedEvent;
        #endregion

        #region 窗体变量部分

        #region 操作当前行属性
        /// <summary>
        /// 内含的设备
        /// </summary>
        private AdapterPlc _currPlc => _currNode == null ? null : _currNode.Plc;

        /// <summary>
        /// 当前面板设置的led
        /// </summary>
        private AdapterLed _currLed => _currPlc == null ? null : _currPlc.Led;

        /// <summary>
        /// 当前节点
        /// </summary>
        private PlcNodeEx _currNode = null;

        /// <summary>
        /// 当前led信息
        /// </summary>
        private AdapterLedItem _currLedItem = null;
        #endregion

        /// <summary>
        /// 是否读取数据
        /// </summary>
        private bool _isLoading = false;

        /// <summary>
        /// 是否可编辑
        /// </summary>
        private bool _enableEdit = true;

        /// <summary>
        /// 临时作为LedCustomInfo用于存放复制，粘贴的值
        /// </summary>
        private List<LedCustomInfo> _listCopyCustomLed = new List<LedCustomInfo>();

        /// <summary>
        /// 局部输入控件
        /// </summary>
        private CommonCtrl.LimitTextBox txtBoxCellData = null;

        /// <summary>
        /// Set only while the content-format combo is being edited, and cleared in CellEndEdit.
        /// </summary>
        private ComboBox comboBoxDataContentFormat = null;
        #endregion

        #region 窗体设计器生成的代码
        /// <summary>
        /// Owns the context menu, which Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is set to VirtualMode, so CellValueNeeded and CellValuePushed supply all
        /// values. EditOnEnter starts editing on entry, and full-row single selection is used. The
        /// ReadOnly settings made here on the LED-type and send-type columns are replaced by
        /// SetDataGridViewEnabled at Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            this.panelBody = new Panel();
            this.dataGridViewCustomLedState = new CommonCtrl.DataGridViewNF();
            this.colIndex = new DataGridViewTextBoxColumn();
            this.colLedType = new DataGridViewComboBoxColumn();
            this.colSendDataType = new DataGridViewComboBoxColumn();
            this.colTargetValue = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colSendHeadBuf = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colSendTailBuf = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colRespLen = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colRespHeadBuf = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colRespTailBuf = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colFactor = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colOffset = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colDataContentFormat = new DataGridViewComboBoxColumn();
            this.colInputType = new DataGridViewComboBoxColumn();
            this.colDataInsertFormat = new DataGridViewTextBoxColumn();
            this.colCheck = new DataGridViewTextBoxColumn();
            this.colFill = new DataGridViewTextBoxColumn();
            this.MenuStrip = new ContextMenuStrip(this.components);
            this.MenuItemInsertDown = new ToolStripMenuItem();
            this.MenuItemInsertUp = new ToolStripMenuItem();
            this.MenuItemDelete = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.MenuItemCopy = new ToolStripMenuItem();
            this.MenuItemPaste = new ToolStripMenuItem();
            this.MenuItemNextLine = new ToolStripMenuItem();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.MenuItemClear = new ToolStripMenuItem();
            this.panelBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCustomLedState)).BeginInit();
            this.MenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBody
            // 
            this.panelBody.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelBody.BackColor = SystemColors.Window;
            this.panelBody.Controls.Add(this.dataGridViewCustomLedState);
            this.panelBody.Location = new Point(0, 0);
            this.panelBody.Name = "panelBody";
            this.panelBody.Size = new Size(1030, 470);
            this.panelBody.TabIndex = 72;
            // 
            // dataGridViewCustomLedState
            // 
            this.dataGridViewCustomLedState.AllowUserToAddRows = false;
            this.dataGridViewCustomLedState.AllowUserToDeleteRows = false;
            this.dataGridViewCustomLedState.AllowUserToResizeRows = false;
            this.dataGridViewCustomLedState.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewCustomLedState.BackgroundColor = SystemColors.Window;
            this.dataGridViewCustomLedState.bIntervalColor = false;
            this.dataGridViewCustomLedState.bNeedDisableGray = false;
            this.dataGridViewCustomLedState.BorderStyle = BorderStyle.None;
            this.dataGridViewCustomLedState.bWhetherWrap = DataGridViewTriState.True;
            this.dataGridViewCustomLedState.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dataGridViewCustomLedState.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle1.Font = new Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridViewCustomLedState.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewCustomLedState.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCustomLedState.Columns.AddRange(new DataGridViewColumn[] {
            this.colIndex,
            this.colLedType,
            this.colSendDataType,
            this.colTargetValue,
            this.colSendHeadBuf,
            this.colSendTailBuf,
            this.colRespLen,
            this.colRespHeadBuf,
            this.colRespTailBuf,
            this.colFactor,
            this.colOffset,
            this.colDataContentFormat,
            this.colInputType,
            this.colDataInsertFormat,
            this.colCheck,
            this.colFill});
            this.dataGridViewCustomLedState.ContextMenuStrip = this.MenuStrip;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle2.SelectionForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dataGridViewCustomLedState.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewCustomLedState.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dataGridViewCustomLedState.EnableCellValueChanged = true;
            this.dataGridViewCustomLedState.EnableHeadersVisualStyles = false;
            this.dataGridViewCustomLedState.Font = new Font("微软雅黑", 9F);
            this.dataGridViewCustomLedState.GridColor = Color.FromArgb(208, 215, 229);
            this.dataGridViewCustomLedState.Location = new Point(1, 1);
            this.dataGridViewCustomLedState.MultiSelect = false;
            this.dataGridViewCustomLedState.Name = "dataGridViewCustomLedState";
            this.dataGridViewCustomLedState.ReDrawHead = false;
            this.dataGridViewCustomLedState.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dataGridViewCustomLedState.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewCustomLedState.RowHeadersVisible = false;
            this.dataGridViewCustomLedState.RowHeadersWidth = 40;
            this.dataGridViewCustomLedState.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewCustomLedState.RowTemplate.Height = 25;
            this.dataGridViewCustomLedState.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewCustomLedState.Size = new Size(1028, 466);
            this.dataGridViewCustomLedState.TabIndex = 78;
            this.dataGridViewCustomLedState.VirtualMode = true;
            this.dataGridViewCustomLedState.CellClick += new DataGridViewCellEventHandler(this.dataGridViewCustomLedState_CellClick);
            this.dataGridViewCustomLedState.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridViewCustomLedState_CellDoubleClick);
            this.dataGridViewCustomLedState.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridViewCustomLedState_CellEndEdit);
            this.dataGridViewCustomLedState.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridViewCustomLedState_CellValueChanged);
            this.dataGridViewCustomLedState.CellValueNeeded += new DataGridViewCellValueEventHandler(this.dataGridViewCustomLedState_CellValueNeeded);
            this.dataGridViewCustomLedState.CellValuePushed += new DataGridViewCellValueEventHandler(this.dataGridViewCustomLedState_CellValuePushed);
            this.dataGridViewCustomLedState.DataError += new DataGridViewDataErrorEventHandler(this.dataGridViewCustomLedState_DataError);
            this.dataGridViewCustomLedState.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dataGridViewCustomLedState_EditingControlShowing);
            this.dataGridViewCustomLedState.Scroll += new ScrollEventHandler(this.dataGridViewCustomLedState_Scroll);
            this.dataGridViewCustomLedState.Validating += new CancelEventHandler(this.dataGridViewCustomLedState_Validating);
            // 
            // colIndex
            // 
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colIndex.DefaultCellStyle = dataGridViewCellStyle4;
            this.colIndex.HeaderText = "#";
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colIndex.Width = 40;
            // 
            // colLedType
            // 
            this.colLedType.FlatStyle = FlatStyle.Flat;
            this.colLedType.HeaderText = "三色灯状态";
            this.colLedType.Name = "colLedType";
            this.colLedType.ReadOnly = true;
            this.colLedType.Resizable = DataGridViewTriState.True;
            // 
            // colSendDataType
            // 
            this.colSendDataType.FlatStyle = FlatStyle.Flat;
            this.colSendDataType.HeaderText = "发送数据类型";
            this.colSendDataType.Name = "colSendDataType";
            this.colSendDataType.ReadOnly = true;
            this.colSendDataType.Resizable = DataGridViewTriState.True;
            this.colSendDataType.Width = 90;
            // 
            // colTargetValue
            // 
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colTargetValue.DefaultCellStyle = dataGridViewCellStyle5;
            this.colTargetValue.HeaderText = "发送数值";
            this.colTargetValue.Max = 4294967295D;
            this.colTargetValue.Name = "colTargetValue";
            this.colTargetValue.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colTargetValue.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            this.colTargetValue.Width = 90;
            // 
            // colSendHeadBuf
            // 
            this.colSendHeadBuf.HeaderText = "请求帧头(Hex)";
            this.colSendHeadBuf.Name = "colSendHeadBuf";
            this.colSendHeadBuf.RegexValue = "^[0-9A-Fa-f\\s]+$";
            this.colSendHeadBuf.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colSendHeadBuf.TextInputType = CommonCtrl.LimitTextBox.InputType.CtrlRegex;
            this.colSendHeadBuf.Width = 150;
            // 
            // colSendTailBuf
            // 
            this.colSendTailBuf.HeaderText = "请求帧尾(Hex)";
            this.colSendTailBuf.Name = "colSendTailBuf";
            this.colSendTailBuf.RegexValue = "^[0-9A-Fa-f\\s]+$";
            this.colSendTailBuf.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colSendTailBuf.TextInputType = CommonCtrl.LimitTextBox.InputType.CtrlRegex;
            this.colSendTailBuf.Width = 150;
            // 
            // colRespLen
            // 
            this.colRespLen.HeaderText = "回应帧长";
            this.colRespLen.Max = 4294967295D;
            this.colRespLen.Min = 0D;
            this.colRespLen.Name = "colRespLen";
            this.colRespLen.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colRespLen.TextInputType = CommonCtrl.LimitTextBox.InputType.UInteger;
            // 
            // colRespHeadBuf
            // 
            this.colRespHeadBuf.HeaderText = "回应帧头(Hex)";
            this.colRespHeadBuf.Name = "colRespHeadBuf";
            this.colRespHeadBuf.RegexValue = "^[0-9A-Fa-f\\s]+$";
            this.colRespHeadBuf.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colRespHeadBuf.TextInputType = CommonCtrl.LimitTextBox.InputType.CtrlRegex;
            this.colRespHeadBuf.Width = 120;
            // 
            // colRespTailBuf
            // 
            this.colRespTailBuf.HeaderText = "回应帧尾(Hex)";
            this.colRespTailBuf.Name = "colRespTailBuf";
            this.colRespTailBuf.RegexValue = "^[0-9A-Fa-f\\s]+$";
            this.colRespTailBuf.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colRespTailBuf.TextInputType = CommonCtrl.LimitTextBox.InputType.CtrlRegex;
            this.colRespTailBuf.Width = 120;
            // 
            // colFactor
            // 
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colFactor.DefaultCellStyle = dataGridViewCellStyle6;
            this.colFactor.HeaderText = "变化比例";
            this.colFactor.Name = "colFactor";
            this.colFactor.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colFactor.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            this.colFactor.Width = 90;
            // 
            // colOffset
            // 
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colOffset.DefaultCellStyle = dataGridViewCellStyle7;
            this.colOffset.HeaderText = "偏移量";
            this.colOffset.Name = "colOffset";
            this.colOffset.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colOffset.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            this.colOffset.Width = 90;
            // 
            // colDataContentFormat
            // 
            this.colDataContentFormat.FlatStyle = FlatStyle.Flat;
            this.colDataContentFormat.HeaderText = "数据内容类型";
            this.colDataContentFormat.Name = "colDataContentFormat";
            // 
            // colInputType
            // 
            this.colInputType.FlatStyle = FlatStyle.Flat;
            this.colInputType.HeaderText = "字符串输入方式";
            this.colInputType.Name = "colInputType";
            this.colInputType.Width = 110;
            // 
            // colDataInsertFormat
            // 
            this.colDataInsertFormat.HeaderText = "数值写入格式转换";
            this.colDataInsertFormat.Name = "colDataInsertFormat";
            this.colDataInsertFormat.ReadOnly = true;
            this.colDataInsertFormat.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colDataInsertFormat.Width = 150;
            // 
            // colCheck
            // 
            this.colCheck.HeaderText = "校验";
            this.colCheck.Name = "colCheck";
            this.colCheck.ReadOnly = true;
            this.colCheck.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colFill
            // 
            this.colFill.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colFill.HeaderText = "";
            this.colFill.Name = "colFill";
            this.colFill.ReadOnly = true;
            this.colFill.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // MenuStrip
            // 
            this.MenuStrip.Items.AddRange(new ToolStripItem[] {
            this.MenuItemInsertDown,
            this.MenuItemInsertUp,
            this.MenuItemDelete,
            this.toolStripSeparator1,
            this.MenuItemCopy,
            this.MenuItemPaste,
            this.MenuItemNextLine,
            this.toolStripSeparator5,
            this.MenuItemClear});
            this.MenuStrip.Name = "contextMenuStrip1";
            this.MenuStrip.Size = new Size(240, 170);
            this.MenuStrip.Opening += new CancelEventHandler(this.MenuStrip_Opening);
            // 
            // MenuItemInsertDown
            // 
            this.MenuItemInsertDown.Name = "MenuItemInsertDown";
            this.MenuItemInsertDown.ShortcutKeys = Keys.Control | Keys.W;
            this.MenuItemInsertDown.Size = new Size(239, 22);
            this.MenuItemInsertDown.Text = "向下插入";
            this.MenuItemInsertDown.Click += new EventHandler(this.MenuItemInsertDown_Click);
            // 
            // MenuItemInsertUp
            // 
            this.MenuItemInsertUp.Name = "MenuItemInsertUp";
            this.MenuItemInsertUp.ShortcutKeys = Keys.Control | Keys.Q;
            this.MenuItemInsertUp.Size = new Size(239, 22);
            this.MenuItemInsertUp.Text = "向上插入";
            this.MenuItemInsertUp.Click += new EventHandler(this.MenuItemInsertUp_Click);
            // 
            // MenuItemDelete
            // 
            this.MenuItemDelete.Name = "MenuItemDelete";
            this.MenuItemDelete.ShortcutKeys = Keys.Control | Keys.D;
            this.MenuItemDelete.Size = new Size(239, 22);
            this.MenuItemDelete.Text = "删除";
            this.MenuItemDelete.Click += new EventHandler(this.MenuItemDelete_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(236, 6);
            // 
            // MenuItemCopy
            // 
            this.MenuItemCopy.Name = "MenuItemCopy";
            this.MenuItemCopy.ShortcutKeys = Keys.Control | Keys.C;
            this.MenuItemCopy.Size = new Size(239, 22);
            this.MenuItemCopy.Text = "复制";
            this.MenuItemCopy.Click += new EventHandler(this.MenuItemCopy_Click);
            // 
            // MenuItemPaste
            // 
            this.MenuItemPaste.Name = "MenuItemPaste";
            this.MenuItemPaste.ShortcutKeys = Keys.Control | Keys.V;
            this.MenuItemPaste.Size = new Size(239, 22);
            this.MenuItemPaste.Text = "粘贴";
            this.MenuItemPaste.Click += new EventHandler(this.MenuItemPaste_Click);
            // 
            // MenuItemNextLine
            // 
            this.MenuItemNextLine.Name = "MenuItemNextLine";
            this.MenuItemNextLine.ShortcutKeys = Keys.Control | Keys.Shift | Keys.V;
            this.MenuItemNextLine.Size = new Size(239, 22);
            this.MenuItemNextLine.Text = "下一行开始粘贴";
            this.MenuItemNextLine.Click += new EventHandler(this.MenuItemNextLine_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(236, 6);
            // 
            // MenuItemClear
            // 
            this.MenuItemClear.Name = "MenuItemClear";
            this.MenuItemClear.Size = new Size(239, 22);
            this.MenuItemClear.Text = "清除";
            this.MenuItemClear.Click += new EventHandler(this.MenuItemClear_Click);
            // 
            // LedCustomInfoWnd
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(1030, 470);
            this.Controls.Add(this.panelBody);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "LedCustomInfoWnd";
            this.FormClosing += new FormClosingEventHandler(this.LedCustomInfoWnd_FormClosing);
            this.Load += new EventHandler(this.LedCustomInfoWnd_Load);
            this.panelBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCustomLedState)).EndInit();
            this.MenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Panel panelBody;
        private ContextMenuStrip MenuStrip;
        private ToolStripMenuItem MenuItemInsertUp;
        private ToolStripMenuItem MenuItemInsertDown;
        private ToolStripMenuItem MenuItemDelete;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem MenuItemClear;
        private ToolStripMenuItem MenuItemCopy;
        private ToolStripMenuItem MenuItemPaste;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem MenuItemNextLine;
        /// <summary>
        /// The grid whose rows mirror ListLedCustomInfo by index. Every list change must be
        /// followed by a RowCount update.
        /// </summary>
        private CommonCtrl.DataGridViewNF dataGridViewCustomLedState;
        private DataGridViewTextBoxColumn colIndex;
        /// <summary>
        /// The items of this column and of the other combo columns come from Init, not from
        /// InitializeComponent.
        /// </summary>
        private DataGridViewComboBoxColumn colLedType;
        private DataGridViewComboBoxColumn colSendDataType;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colTargetValue;
        /// <summary>
        /// The frame columns start with the hex pattern. EditingControlShowing changes the pattern
        /// per row according to the content type.
        /// </summary>
        private CommonCtrl.DataGridViewLimitTextBoxColumn colSendHeadBuf;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colSendTailBuf;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colRespLen;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colRespHeadBuf;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colRespTailBuf;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colFactor;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colOffset;
        private DataGridViewComboBoxColumn colDataContentFormat;
        private DataGridViewComboBoxColumn colInputType;
        private DataGridViewTextBoxColumn colDataInsertFormat;
        private DataGridViewTextBoxColumn colCheck;
        private DataGridViewTextBoxColumn colFill;
        #endregion
    }
}
