/*
 * Shows and edits the LED specify entries of one LED item in a virtual-mode grid. The grid holds
 * no values of its own: CellValueNeeded reads each cell from the item's ListLedSpecifyInfo, and
 * CellValuePushed writes edits back into the same entry objects. SetCurrInfo binds a node and an
 * LED item and sizes the grid to the list. The context menu inserts, deletes, copies, pastes and
 * clears entries directly in that shared list, then resets RowCount through GetRowCount. User
 * changes are reported through ValueChangedEvent, and _isLoading keeps programmatic refills from
 * being reported.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common;
using Common.Resource;

namespace Steps
{
    public partial class LedSpecifyInfoWnd : Form
    {
        /// <summary>
        /// Invoked, when set, after a committed cell edit, an OK from the multi-value dialog, an
        /// insert, a delete that removed rows, a paste, or a clear of a non-empty list; when null,
        /// nobody is notified.
        /// </summary>
        public Action ValueChangedEvent = null;

        /// <summary>
        /// Applied to the columns only once, in Load through SetDataGridViewEnabled; CellClick,
        /// CellValuePushed and MenuStrip_Opening read it on each call. Setting it after Load stores
        /// the value without changing column ReadOnly.
        /// </summary>
        private bool _enableEdit = true;
        public bool EnableEdit
        {
            get { return _enableEdit; }
            set { _enableEdit = value; }
        }

        /// <summary>
        /// True from construction until Load and during SetCurrInfo, so that CellValueChanged does
        /// not raise ValueChangedEvent while rows are being rebuilt by code.
        /// </summary>
        private bool _isLoading;

        /// <summary>
        /// Supplies the Plc, whose ProtoType picks the function codes and seeds new entries; set by
        /// SetCurrInfo or the CurrNode property.
        /// </summary>
        private PlcNodeEx _currNode = null;
        public PlcNodeEx CurrNode
        {
            get { return _currNode; }
            set { _currNode = value; }
        }
        /// <summary>
        /// Each link in this chain returns null when the level above is missing, so callers need
        /// only one null check on the result.
        /// </summary>
        private AdapterPlc _currPlc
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
        private AdapterLed _currLed
        {
            get
            {
                if (_currPlc == null)
                {
                    return null;
                }
                return _currPlc.Led;
            }
        }
        /// <summary>
        /// Owner of ListLedSpecifyInfo, the backing store for every row; while it is null the grid
        /// shows nothing, the value handlers return early and the context menu will not open.
        /// </summary>
        private AdapterLedItem _currLedItem = null;

        /// <summary>
        /// Window-local clipboard of cloned entries: Copy replaces it, both paste items read it,
        /// Clear empties it.
        /// </summary>
        List<LedSpecifyInfo> _listCopySpcLed = new List<LedSpecifyInfo>{};//CPS-845

        /// <summary>
        /// InitializeComponent has to run before RefreshLanguage and Init, because both touch the
        /// columns it creates. At this point no node is set, so Init fills the function codes from
        /// the default list.
        /// </summary>
        public LedSpecifyInfoWnd()
        {
            _isLoading = true;
            InitializeComponent();
            RefreshLanguage();
            Init();
        }

        /// <summary>
        /// Applies the edit permission to the columns and only then enables change reporting.
        /// </summary>
        private void LedSpecifyInfoWnd_Load(object sender, EventArgs e)
        {
            SetDataGridViewEnabled(_enableEdit);
            _isLoading = false;
        }
        public void LedSpecifyInfoWnd_FormClosing(object sender, FormClosingEventArgs e)
        {

        }
        #region 语言标识
        /// <summary>
        /// Replaces the designer's header and menu texts with resource strings; colIndex keeps "#"
        /// and colFill keeps an empty header.
        /// </summary>
        private void RefreshLanguage()
        {
            //常规数据
            colLedType.HeaderText = Resource.LedType;//三色灯状态
            colSendDataType.HeaderText = Resource.dataType;//数据类型
            colTargetValue.HeaderText = Resource.SendData;//发送数值
            colFunType.HeaderText = Resource.FunType;//功能码
            colRegAddr.HeaderText = Resource.RegisterAdrress;//寄存器地址
            colRegBitAddr.HeaderText = Resource.RegBitAddr;//寄存器位地址
            //MenuStrip
            MenuItemInsertDown.Text = Resource.InsertDown;//向下插入
            MenuItemInsertUp.Text = Resource.InsertUp;//向上插入
            MenuItemDelete.Text = Resource.delete;//删除
            MenuItemCopy.Text = Resource.copy;
            MenuItemPaste.Text = Resource.paste;
            MenuItemNextLine.Text = Resource.PasteNextLine;
            MenuItemClear.Text = Resource.Clear;
        }
        #endregion
        #region 初始化
        /// <summary>
        /// The combo items are built with AdapterEnum.Text, the same conversion CellValueNeeded
        /// uses. A combo cell whose value is not among its Items raises DataError, so both places
        /// must keep producing identical strings.
        /// </summary>
        private void Init()
        {
            try
            {
                ///设置 三色灯状态类型 可选项
                colLedType.Items.Clear();
                foreach (AdapterEnum.LedTypes item in AdapterEnum.DefaultLedTypes)
                {
                    colLedType.Items.Add(AdapterEnum.Text(item));
                }

                ///设置 数据类型 可选项
                colSendDataType.Items.Clear();
                foreach (AdapterEnum.SendDataTypes item in AdapterEnum.DefaultSendDataTypes)
                {
                    colSendDataType.Items.Add(AdapterEnum.Text(item));
                }
                ///setFunType
                SetFunType();
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }

        }
        /// <summary>
        /// Without a PLC it lists the default Modbus TCP write codes, otherwise GetAllFunTypes for
        /// the PLC's protocol with false. The leading empty item lets a row have no code. Items are
        /// TipText strings, which CellValueNeeded shows and CellValuePushed parses back with
        /// GetFunTypesFromTipText. SetCurrInfo does not call this, so after switching to a node of
        /// another protocol it has to be called separately for the choices to follow.
        /// </summary>
        public void SetFunType()
        {
            try
            {
                List<AdapterEnum.FunTypes> listFunTypes = new List<AdapterEnum.FunTypes>{};
                if (_currPlc == null)
                {
                    listFunTypes = AdapterEnum.DefaultModbusTcpWriteFunTypes.ToList<AdapterEnum.FunTypes>();
                }
                else
                {
                    listFunTypes = AdapterEnum.GetAllFunTypes(_currPlc.ProtoType, false);
                }
                int funTypesCount = listFunTypes.Count;
                ///设置 功能类型可选项
                colFunType.Items.Clear();
                colFunType.Items.Add(string.Empty);
                for (int i = 0; i < funTypesCount; i++)
                {
                    colFunType.Items.Add(AdapterEnum.TipText(listFunTypes[i]));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #endregion     

        #region 信息交换
        /// <summary>
        /// Binds the window to a node and its LED item and rebuilds the rows; _isLoading stays set
        /// while RowCount changes so the rebuild is not reported as an edit.
        /// </summary>
        public void SetCurrInfo(PlcNodeEx nodeItem, AdapterLedItem ledItem)
        {
            try
            {
                _isLoading = true;
                _currNode = nodeItem;
                _currLedItem = ledItem;
                // Dropping to zero first discards every existing row and cached cell, so all
                // values are requested again even when the new list has the same count as the old
                // one.
                dataGridViewTCLSpecifyProtoInfo.RowCount = 0;
                dataGridViewTCLSpecifyProtoInfo.RowCount = GetRowCount();
                _isLoading = false;
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }
        #endregion

        #region 数据GridView操作
        ///SendData
        private void dataGridViewTCLSpecifyProtoInfo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks on target-value cells of rows backed by an entry do anything. For a
            // multi-write function code, the values are edited in AddDataWnd rather than typed; on
            // OK the list is stored, the cell redrawn and a change reported. For any other code
            // the cell's ReadOnly follows _enableEdit.
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex != this.colTargetValue.Index)
                {
                    return;
                }
                if (_currPlc == null || (_enableEdit == false))
                {
                    return;
                }
                List<LedSpecifyInfo> listLedSpecifyInfo = GetListLedSpecifyInfo();
                int listStepsCount = listLedSpecifyInfo.Count;
                if (e.RowIndex >= listStepsCount)
                {
                    return;
                }
                LedSpecifyInfo stepsInfo = listLedSpecifyInfo[e.RowIndex];
                if (AdapterEnum.IsMultiWriteFunType(stepsInfo.FunType))
                {
                    // The cell is locked before the dialog opens because the grid uses
                    // EditOnEnter, and it would otherwise open a text editor on the cell as well.
                    dataGridViewTCLSpecifyProtoInfo.Rows[e.RowIndex].Cells[colTargetValue.Index].ReadOnly = true;
                    AddDataWnd addDataWnd = new AddDataWnd();
                    // The entry's list is handed to the dialog, and ListData is written back only
                    // when the dialog returns OK.
                    addDataWnd.ListData = stepsInfo.ListLedTargetValue;
                    addDataWnd.EnableEdit = _enableEdit;
                    if (addDataWnd.ShowDialog() == DialogResult.OK)
                    {
                        stepsInfo.ListLedTargetValue = addDataWnd.ListData;
                        dataGridViewTCLSpecifyProtoInfo.InvalidateCell(e.ColumnIndex, e.RowIndex);
                        ValueChangedEvent?.Invoke();
                    }
                }
                else
                {
                    dataGridViewTCLSpecifyProtoInfo.Rows[e.RowIndex].Cells[colTargetValue.Index].ReadOnly = !_enableEdit;
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }
        ///show
        private void dataGridViewTCLSpecifyProtoInfo_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Virtual-mode read, called for each cell the grid paints. It finds the entry by row
            // index and formats the field for that column. When e.Value is left unset (no item,
            // fill column, row past the list end) the cell shows empty.
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex == this.colFill.Index)
                {
                    return;
                }
                if (_currLedItem == null)
                {
                    return;
                }
                List<LedSpecifyInfo> listLedSpecifyInfo = GetListLedSpecifyInfo();
                int listStepsCount = listLedSpecifyInfo.Count;
                if (e.RowIndex >= listStepsCount)
                {
                    return;
                }
                LedSpecifyInfo stepsInfo = listLedSpecifyInfo[e.RowIndex];


                if (e.ColumnIndex == this.colIndex.Index)
                {
                    // Display numbering starts at 1: row index 0 shows "1".
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else if (e.ColumnIndex == this.colLedType.Index)
                {
                    e.Value = AdapterEnum.Text(stepsInfo.LedType);
                }
                else if (e.ColumnIndex == this.colSendDataType.Index)
                {
                    e.Value = AdapterEnum.Text(stepsInfo.SendDataType);
                }
                else if (e.ColumnIndex == this.colTargetValue.Index)
                {
                    // CellValuePushed parses this column back by splitting on commas, so edits
                    // round-trip only as comma-separated text.
                    e.Value = stepsInfo.GetLedTargetValueStr();
                } 
                else if (e.ColumnIndex == this.colFunType.Index)
                {
                    e.Value = AdapterEnum.TipText(stepsInfo.FunType);
                }
                else if (e.ColumnIndex == this.colRegAddr.Index)
                {
                    e.Value = stepsInfo.RegAddr;
                }
                else if (e.ColumnIndex == this.colRegBitAddr.Index)
                {
                    e.Value = stepsInfo.RegBitAddr;
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }
        ///Change
        private void dataGridViewTCLSpecifyProtoInfo_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            // Virtual-mode write. The pushed value becomes a string, with null turned into empty.
            // Combo texts are mapped back to enums, register fields are stored as text and target
            // values are split into a list.
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                if (e.ColumnIndex == colIndex.Index || e.ColumnIndex == colFill.Index)
                {
                    return;
                }
                if (_currLedItem == null)
                {
                    return;
                }
                List<LedSpecifyInfo> listLedSpecifyInfo = GetListLedSpecifyInfo();
                int listStepsCount = listLedSpecifyInfo.Count;
                if (e.RowIndex >= listStepsCount)
                {
                    return;
                }
                string value = string.Empty;
                if(e.Value != null)
                {
                    value = e.Value.ToString();
                }
                LedSpecifyInfo stepsInfo = listLedSpecifyInfo[e.RowIndex];


                if (e.ColumnIndex == colLedType.Index)
                {
                    stepsInfo.LedType = AdapterEnum.GetLedTypes(value);
                }
                else if (e.ColumnIndex == this.colSendDataType.Index)
                {
                    stepsInfo.SendDataType = AdapterEnum.GetSendDataTypes(value);
                }
                else if (e.ColumnIndex == this.colFunType.Index)
                {
                    // Needs a current node. If _currPlc is null the access throws, the catch logs
                    // it, and the entry keeps its previous code.
                    AdapterEnum.FunTypes newFunTypes = AdapterEnum.GetFunTypesFromTipText(value, _currPlc.ProtoType);
                    //用鼠标来清空多单写数据
                    if (AdapterEnum.IsSingleToMulti(stepsInfo.FunType, newFunTypes))
                    {
                        dataGridViewTCLSpecifyProtoInfo.Rows[e.RowIndex].Cells[colTargetValue.Index].ReadOnly = true;
                    }
                    else if (AdapterEnum.IsMultiToSingle(stepsInfo.FunType, newFunTypes))
                    {
                        // Moving from multi-write back to single-write keeps only the first value:
                        // ["1","2","3"] becomes ["1"] by RemoveRange(1, 2).
                        if (stepsInfo.ListLedTargetValue.Count > 1)
                        {
                            stepsInfo.ListLedTargetValue.RemoveRange(1, stepsInfo.ListLedTargetValue.Count - 1);
                            dataGridViewTCLSpecifyProtoInfo.InvalidateCell(colTargetValue.Index, e.RowIndex);
                        }
                        dataGridViewTCLSpecifyProtoInfo.Rows[e.RowIndex].Cells[colTargetValue.Index].ReadOnly = !_enableEdit;
                    }
                    stepsInfo.FunType = newFunTypes;
                }
                else if (e.ColumnIndex == this.colRegAddr.Index)
                {
                    stepsInfo.RegAddr = value;
                }
                else if (e.ColumnIndex == this.colRegBitAddr.Index)
                {
                    stepsInfo.RegBitAddr = value;
                }
                else if (e.ColumnIndex == this.colTargetValue.Index)
                {
                    
                    // Empty pieces are dropped: "10,,20" gives ["10","20"], and empty text gives
                    // an empty list.
                    stepsInfo.ListLedTargetValue = value.Split(
                        new string[] { ","}, StringSplitOptions.RemoveEmptyEntries).ToList();
                        
                }
                
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }
        ///Change
        private void dataGridViewTCLSpecifyProtoInfo_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Raised after the grid commits a cell edit; forwards it as ValueChangedEvent unless
            // rows are being loaded by code.
            try
            {
                if (_isLoading)
                {
                    return;
                }
                ValueChangedEvent?.Invoke();
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }
        private void dataGridViewTCLSpecifyProtoInfo_Validating(object sender, CancelEventArgs e)
        {
        }
        private void dataGridViewTCLSpecifyProtoInfo_Scroll(object sender, ScrollEventArgs e)
        {

        }
        /// <summary>
        /// Having this handler, even an empty one, stops DataGridView from showing its default
        /// error dialog when a cell value, such as combo text missing from Items, fails to format
        /// or parse.
        /// </summary>
        private void dataGridViewTCLSpecifyProtoInfo_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }
        #endregion

        #region 右键菜单
        /// <summary>
        /// Cancels the menu when editing is off, when no LED item is bound, or when the pointer is
        /// over the header row (its Y in grid client coordinates falls below ColumnHeadersHeight).
        /// Delete and Clear need at least one row. Both paste items need copied entries, and plain
        /// Paste is further gated by Rs485Edit.GetPasteEnabled on the grid's selection.
        /// </summary>
        private void MenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if ((_enableEdit == false) || (_currLedItem == null))
                {
                    e.Cancel = true;
                    return;
                }
                // 判断当前点击位置是否为标题位置
                Point point = this.dataGridViewTCLSpecifyProtoInfo.PointToClient(Control.MousePosition);
                if (point.Y < this.dataGridViewTCLSpecifyProtoInfo.ColumnHeadersHeight)
                {
                    e.Cancel = true;
                    return;
                }
                if (GetRowCount() == 0)
                {
                    this.MenuItemDelete.Enabled = false;
                    this.MenuItemClear.Enabled = false;
                }
                else
                {
                    this.MenuItemDelete.Enabled = true;
                    this.MenuItemClear.Enabled = true;
                }
                if (_listCopySpcLed == null || _listCopySpcLed.Count <= 0)
                {
                    this.MenuItemPaste.Enabled = false;
                    this.MenuItemNextLine.Enabled = false;
                }
                else
                {
                    MenuItemPaste.Enabled = Rs485Edit.GetPasteEnabled(dataGridViewTCLSpecifyProtoInfo);
                    MenuItemNextLine.Enabled = true;
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Inserts a new entry below the current row and makes it current. With current row 2 the
        /// entry goes to index 3, and on an empty list it goes to index 0. New entries take the PLC
        /// protocol type, so a bound node is needed here.
        /// </summary>
        private void MenuItemInsertDown_Click(object sender, EventArgs e)
        {
            try
            {
                int rowIndex = 0;
                if ((dataGridViewTCLSpecifyProtoInfo != null) && (dataGridViewTCLSpecifyProtoInfo.CurrentCell != null))
                {
                    rowIndex = dataGridViewTCLSpecifyProtoInfo.CurrentCell.RowIndex;
                }
                List<LedSpecifyInfo> listLedSpecifyInfo = GetListLedSpecifyInfo();
                if (listLedSpecifyInfo.Count == 0)
                {
                    rowIndex = 0;
                }
                else
                {
                    rowIndex++;
                }
                listLedSpecifyInfo.Insert(rowIndex, new LedSpecifyInfo(_currPlc.ProtoType, false));
                dataGridViewTCLSpecifyProtoInfo.RowCount = GetRowCount();
                dataGridViewTCLSpecifyProtoInfo.CurrentCell = this.dataGridViewTCLSpecifyProtoInfo.Rows[rowIndex].Cells[0];
                ValueChangedEvent?.Invoke();
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Inserts at the current row index, pushing the current entry down; with no current cell
        /// it inserts at 0. The Count &gt;= rowIndex check keeps the index within List.Insert's
        /// range, which allows the index to equal Count.
        /// </summary>
        private void MenuItemInsertUp_Click(object sender, EventArgs e)
        {
            try
            {
                int rowIndex = 0;
                if ((dataGridViewTCLSpecifyProtoInfo != null) && (dataGridViewTCLSpecifyProtoInfo.CurrentCell != null))
                {
                    rowIndex = dataGridViewTCLSpecifyProtoInfo.CurrentCell.RowIndex;
                }

                List<LedSpecifyInfo> listLedSpecifyInfo = GetListLedSpecifyInfo();
                if (listLedSpecifyInfo.Count >= rowIndex)
                {
                    listLedSpecifyInfo.Insert(rowIndex, new LedSpecifyInfo(_currPlc.ProtoType, false));
                    dataGridViewTCLSpecifyProtoInfo.RowCount = GetRowCount();
                    dataGridViewTCLSpecifyProtoInfo.CurrentCell = this.dataGridViewTCLSpecifyProtoInfo.Rows[rowIndex].Cells[0];
                    ValueChangedEvent?.Invoke();
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// After a Yes to the confirmation, each row returned by GetSelectRow is removed from both
        /// the backing list and the grid, in the order of the dictionary's entries. RowCount is
        /// then set from the list again, and a change is reported only when rows were selected.
        /// </summary>
        private void MenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                List<LedSpecifyInfo> listStepsInfo = GetListLedSpecifyInfo();
                if (listStepsInfo.Count <= 0)
                {
                    return;
                }
                if (MessageBox.Show(Resource.makeSureDelete, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                Dictionary<int, DataGridViewRow> dicRow = NetCommWnd.GetSelectRow(dataGridViewTCLSpecifyProtoInfo, false);
                foreach (KeyValuePair<int, DataGridViewRow> kv in dicRow)
                {
                    listStepsInfo.RemoveAt(kv.Key);
                    dataGridViewTCLSpecifyProtoInfo.Rows.RemoveAt(kv.Key);
                }
                int rowIndex = 0;
                if ((dataGridViewTCLSpecifyProtoInfo != null) && (dataGridViewTCLSpecifyProtoInfo.CurrentCell != null))
                {
                    rowIndex = dataGridViewTCLSpecifyProtoInfo.CurrentCell.RowIndex;
                }
                dataGridViewTCLSpecifyProtoInfo.RowCount = GetRowCount();
                if (dicRow.Count > 0)
                {
                    ValueChangedEvent?.Invoke();
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Replaces the clipboard with clones of the selected entries. Entries are cloned on copy
        /// and again on each paste, so the clipboard objects themselves never go into the list and
        /// one copy can be pasted many times.
        /// </summary>
        private void MenuItemCopy_Click(object sender, EventArgs e)
        {
            try
            {
                List<LedSpecifyInfo> listStepsInfo = GetListLedSpecifyInfo();
                if (listStepsInfo.Count <= 0)
                {
                    return;
                }
                List<int> listSelectRowIndex = NetCommWnd.GetSelectRow(dataGridViewTCLSpecifyProtoInfo, true).Keys.ToList<int>();
                if (listSelectRowIndex.Count <= 0)
                {
                    return;
                }
                _listCopySpcLed = new List<LedSpecifyInfo>();
                foreach (int item in listSelectRowIndex)
                {
                    _listCopySpcLed.Add(listStepsInfo[item].Clone());
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        private void MenuItemPaste_Click(object sender, EventArgs e)
        {
            try
            {
                PasteLedSpecifyInfo(dataGridViewTCLSpecifyProtoInfo, true);
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        private void MenuItemNextLine_Click(object sender, EventArgs e)
        {
            try
            {
                PasteLedSpecifyInfo(dataGridViewTCLSpecifyProtoInfo, false);
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Paste starts at the first selected row; paste-next-line starts one after the last
        /// selected row; with no selection both start at 0. Existing entries from the start onward
        /// are overwritten and anything past the end is appended. Example: a 3-entry list, 2 copied
        /// entries, next-line with row 1 selected gives start 2 and end 3, so index 2 is
        /// overwritten, one entry is appended and the list grows to 4.
        /// </summary>
        public void PasteLedSpecifyInfo(DataGridView dataGridView, bool bCurrent = true)
        {
            try
            {
                List<int> listSelectRowIndex = NetCommWnd.GetSelectRow(dataGridView, true).Keys.ToList<int>();
                if (_listCopySpcLed == null || _listCopySpcLed.Count <= 0)
                {
                    return;
                }
                List<LedSpecifyInfo> listStepsInfo = GetListLedSpecifyInfo();
                int startIndex = 0;
                if (listSelectRowIndex.Count > 0)
                {
                    if (bCurrent)
                    {
                        startIndex = listSelectRowIndex.First();
                    }
                    else
                    {
                        startIndex = listSelectRowIndex.Last() + 1;
                    }
                }
                int pasteCount = _listCopySpcLed.Count;
                int endIndex = startIndex + pasteCount - 1;
                for (int i = startIndex, j = 0; i <= endIndex; i++, j++)
                {
                    if (listStepsInfo.Count > i)
                    {
                        listStepsInfo[i] = _listCopySpcLed[j].Clone();
                    }
                    else
                    {
                        listStepsInfo.Add(_listCopySpcLed[j].Clone());
                    }
                }
                // RowCount must follow the list before the rows at endIndex can be addressed; the
                // pasted range is then made current and selected.
                dataGridView.RowCount = GetRowCount();
                dataGridView.CurrentCell = dataGridView.Rows[endIndex].Cells[0];
                for (int i = startIndex; i <= endIndex; i++)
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
        /// Reports the change only when there were entries. The event runs before the list is
        /// emptied, so a handler still sees the old entries. The clipboard is emptied as well, and
        /// the grid drops all rows.
        /// </summary>
        private void MenuItemClear_Click(object sender, EventArgs e)
        {
            try
            {
                List<LedSpecifyInfo> listStepsInfo = GetListLedSpecifyInfo();
                if (listStepsInfo.Count > 0)
                {
                    ValueChangedEvent?.Invoke();
                }
                listStepsInfo.Clear();
                _listCopySpcLed.Clear();
                this.dataGridViewTCLSpecifyProtoInfo.RowCount = 0;
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }
        #endregion

        #region 功能函数
        /// <summary>
        /// The grid's RowCount is always set from this count, so rows and entries match one to one;
        /// without an item it is 0.
        /// </summary>
        private int GetRowCount()
        {
            List<LedSpecifyInfo> listProtoInfo = GetListLedSpecifyInfo();
            if (listProtoInfo != null)
            {
                return listProtoInfo.Count;
            }
            return 0;
        }
        /// <summary>
        /// Returns the item's own list rather than a copy, which is why the menu handlers can edit
        /// entries by changing the result. Without an item each call returns a new empty list, and
        /// anything added to it is lost.
        /// </summary>
        private List<LedSpecifyInfo> GetListLedSpecifyInfo()
        {
            try
            {
                List<LedSpecifyInfo> listLedSpecifyInfo = new List<LedSpecifyInfo>();
                if (_currLedItem != null)
                {
                    listLedSpecifyInfo = _currLedItem.ListLedSpecifyInfo;
                }
                return listLedSpecifyInfo;
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
                return new List<LedSpecifyInfo>();
            }
        }
        /// <summary>
        /// Runs on Load, and also clears the ReadOnly that the designer sets on colLedType when
        /// editing is enabled. colIndex and colFill stay read-only in every case.
        /// </summary>
        private void SetDataGridViewEnabled(bool bEnabled)
        {
            try
            {
                this.colLedType.ReadOnly = !bEnabled;
                this.colSendDataType.ReadOnly = !bEnabled;
                this.colTargetValue.ReadOnly = !bEnabled;
                this.colFunType.ReadOnly = !bEnabled;
                this.colRegAddr.ReadOnly = !bEnabled;
                this.colRegBitAddr.ReadOnly = !bEnabled;
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }
        /// <summary>
        /// Removes the grid rows but leaves the backing list untouched; rows reappear only when
        /// RowCount is set again, for example by SetCurrInfo.
        /// </summary>
        public void ResetCtrolValue()
        {
            this.dataGridViewTCLSpecifyProtoInfo.RowCount = 0;
        }
        /// <summary>
        /// Commits an open cell editor, which in virtual mode raises CellValuePushed, so the typed
        /// value is in the entry before the host reads the list.
        /// </summary>
        public void EndEdit()
        {
            this.dataGridViewTCLSpecifyProtoInfo.EndEdit();
        }
        #endregion
    }
}
