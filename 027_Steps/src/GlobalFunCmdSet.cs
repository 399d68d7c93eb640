/*
 * Edits a list of named global functions, each with a name, a unit and a subset of the read or
 * write elements handed to the constructor. The constructor used fixes _elementType, and every
 * handler branches on it, so one form instance only ever works on the read collection or only on
 * the write one. Both grids run in virtual mode: the CellValueNeeded handlers read straight from
 * the collections and view lists, and the CellValuePushed handlers write edits back. The right
 * grid's check marks are scratch state for whichever function is current. GetListInfo must copy
 * them into that function before the current function changes, and RefreshListInfo redraws them
 * afterwards. The OK button validates before closing, and the caller then reads ReadFun or
 * WriteFun and IsChanged.
 */
using Common;
using Common.Resource;
using CommonCtrl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Steps
{
    public partial class GlobalFunCmdSet : Form
    {
        /// <summary>
        /// Read by RefreshEnable in the Load handler, so it must be set before the form is shown.
        /// It is also checked by the menu handlers and passed on to ExtraActionWnd.
        /// </summary>
        public bool EnableEdit
        {
            get { return _enableEdit; }
            set { _enableEdit = value; }
        }
        /// <summary>
        /// Set to true by any edit of names, units, check marks, extra actions, or by insert,
        /// delete or clear. This class never sets it back to false, so the caller decides when to
        /// reset it.
        /// </summary>
        public bool IsChanged
        {
            get { return _isChanged; }
            set { _isChanged = value; }
        }
        /// <summary>
        /// The same reference that was passed to the read constructor, so edits land in the
        /// caller's object. In write mode it is an empty collection that is never filled.
        /// </summary>
        public ReadFunCollection ReadFun
        {
            get { return _readFun; }
        }
        public WriteFunCollection WriteFun
        {
            get { return _writeFun; }
        }

        /// <summary>
        /// Defaults to true, so a caller that never sets EnableEdit gets a fully editable form.
        /// </summary>
        private bool _enableEdit = true;
        private bool _isChanged = false;
        /// <summary>
        /// Set by the constructor before InitializeComponent. Each handler has only a Read branch
        /// and a Write branch, so any other value makes them do nothing.
        /// </summary>
        private AdapterEnum.ElementTypes _elementType = AdapterEnum.ElementTypes.Read;
        /// <summary>
        /// Holds one view per read element, in the order given to the constructor. A row index in
        /// dataGridViewList is used directly as an index into this list.
        /// </summary>
        private List<AdapterReadElementView> _listAllReadItemView = new List<AdapterReadElementView>();
        private ReadFunCollection _readFun = new ReadFunCollection();
        /// <summary>
        /// The function whose selections dataGridViewList currently shows, or null when there are
        /// no functions. GetListInfo writes the check marks back into it.
        /// </summary>
        private ReadFunItems _currFunRead;
        private List<AdapterWriteElementView> _listAllWriteItemView = new List<AdapterWriteElementView>();
        /// <summary>
        /// Maps each PlcIndex to the write elements on that PLC whose ListValue is null or empty.
        /// These are the candidates offered in ExtraActionWnd. A PLC with no such element has no
        /// key, so double-clicking its extra action cell does nothing.
        /// </summary>
        private Dictionary<int,List<AdapterWriteElement>> _dicPlcAction = new Dictionary<int, List<AdapterWriteElement>>();
        private WriteFunCollection _writeFun = new WriteFunCollection();
        private WriteFunItems _currFunWrite;

        /// <summary>
        /// The grids are not filled here; that happens in Init during Load. _elementType is set
        /// first so RefreshLanguage picks the read title. RefreshElementInfo is then given the full
        /// element list for the collection.
        /// </summary>
        public GlobalFunCmdSet(List<AdapterReadElement> listRead,ReadFunCollection readFun)
        {
            _elementType = AdapterEnum.ElementTypes.Read;
            InitializeComponent();
            Icon = Common.ProgramImage.Icon;
            RefreshLanguage();
            SetListElementView(listRead);
            _readFun = readFun;
            _readFun.RefreshElementInfo(listRead);
        }
        /// <summary>
        /// Unlike the read constructor, SetListElementView also receives writeFun. Elements that
        /// already have stored extra actions reuse that stored action object instead of getting a
        /// fresh wrapper.
        /// </summary>
        public GlobalFunCmdSet(List<AdapterWriteElement> listWrite,WriteFunCollection writeFun)
        {
            _elementType = AdapterEnum.ElementTypes.Write;
            InitializeComponent();
            Icon = Common.ProgramImage.Icon;
            RefreshLanguage();
            SetListElementView(listWrite,writeFun);
            _writeFun = writeFun;
            _writeFun.RefreshElementInfo(listWrite);
        }

        /// <summary>
        /// Init must run before RefreshEnable, because Init sets up rows and the current cell, and
        /// RefreshEnable only switches the grids to read-only. An exception is logged and the form
        /// still opens.
        /// </summary>
        private void GlobalFunCmdSet_Load(object sender, EventArgs e)
        {
            try
            {
                Init();
                RefreshEnable();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Replaces the designer's texts with resource strings. The window title depends on
        /// _elementType, which is why both constructors assign it before calling this.
        /// </summary>
        private void RefreshLanguage()
        {
            MenuItemDelete.Text = Resource.delete;
            MenuItemClear.Text = Resource.Clear;
            MenuItemInsertUp.Text = Resource.InsertUp;
            MenuItemInsertDown.Text = Resource.InsertDown;

            colFunName.HeaderText = Resource.FunName;
            colUnit.HeaderText = Resource.unit;

            colCheck.HeaderText = Resource.select;
            colLevelIndex.HeaderText = Resource.floorID;
            colName.HeaderText = Resource.Name;
            colExtraAction.HeaderText = Resource.ExtraOperation;

            MenuItemSelect.Text = Resource.select;
            MenuItemCancel.Text = Resource.cancel;
            MenuItemSelectAll.Text = Resource.selectAll;
            MenuItemInvertSelect.Text = Resource.InverseSelection;

            btnOK.Text = Resource.ok;
            btnCancel.Text = Resource.cancel;
            if (_elementType == AdapterEnum.ElementTypes.Read)
            {
                Text = Resource.ReadFunSet;
            }
            else if (_elementType == AdapterEnum.ElementTypes.Write)
            {
                Text = Resource.WriteFunSet;
            }
        }

        /// <summary>
        /// Sizes the function grid and picks the current function. It keeps the function at the
        /// current cell's row if that row exists; otherwise it takes the first function and moves
        /// the current cell to row 0. For example, with three functions and no current cell, the
        /// first becomes current. With an empty collection the current function stays null.
        /// </summary>
        private void Init()
        {
            try
            {
                // The list grid is emptied first so no stale virtual rows are queried while the
                // current function is still being chosen.
                dataGridViewList.RowCount = 0;
                RefreshDataGridView();
                _currFunRead = null;
                _currFunWrite = null;
                if (_elementType == AdapterEnum.ElementTypes.Read)
                {
                    if (_readFun != null && _readFun.ListReadFunItem.Count > 0)
                    {
                        if (dataGridViewFun.CurrentCell != null && _readFun.ListReadFunItem.Count > dataGridViewFun.CurrentCell.RowIndex)
                        {
                            _currFunRead = _readFun.ListReadFunItem[dataGridViewFun.CurrentCell.RowIndex];
                        }
                        else
                        {
                            _currFunRead = _readFun.ListReadFunItem[0];
                            // Setting CurrentCell can raise grid events, so _currFunRead is
                            // assigned before it.
                            dataGridViewFun.CurrentCell = dataGridViewFun.Rows[0].Cells[0];
                        }
                    }
                    // In read mode the extra action column is hidden and its width is given to the
                    // name column: 150 + 150 makes the name column 300 wide. Only the Load handler
                    // calls Init, so the widening happens once.
                    colExtraAction.Visible = false;
                    colName.Width = colName.Width + colExtraAction.Width;
                }
                else if (_elementType == AdapterEnum.ElementTypes.Write)
                {
                    if (_writeFun != null && _writeFun.ListWriteFunItem.Count > 0)
                    {
                        if (dataGridViewFun.CurrentCell != null && _writeFun.ListWriteFunItem.Count > dataGridViewFun.CurrentCell.RowIndex)
                        {
                            _currFunWrite = _writeFun.ListWriteFunItem[dataGridViewFun.CurrentCell.RowIndex];
                        }
                        else
                        {
                            _currFunWrite = _writeFun.ListWriteFunItem[0];
                            dataGridViewFun.CurrentCell = dataGridViewFun.Rows[0].Cells[0];
                        }
                    }
                    // Only write elements carry extra actions, so the column is shown only in
                    // write mode.
                    colExtraAction.Visible = true;
                }
                // This must follow the choice of current function so the check marks reflect it.
                // Resetting RowCount to 0 and then to the full count makes the virtual grid ask
                // again for every cell.
                RefreshListInfo();
                dataGridViewList.RowCount = 0;
                if (_elementType == AdapterEnum.ElementTypes.Read)
                {
                    dataGridViewList.RowCount = _listAllReadItemView.Count;
                }
                else if (_elementType == AdapterEnum.ElementTypes.Write)
                {
                    dataGridViewList.RowCount = _listAllWriteItemView.Count;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Only disables editing; nothing here turns it back on. With editing off, the OK and
        /// Cancel buttons are hidden, and closing the window is the only way out.
        /// </summary>
        private void RefreshEnable()
        {
            try
            {
                if (!_enableEdit)
                {
                    dataGridViewFun.ReadOnly = true;
                    dataGridViewList.ReadOnly = true;

                    btnOK.Enabled = false;
                    btnOK.Visible = false;
                    btnCancel.Visible = false;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #region 数据流水线DataGridView
        /// <summary>
        /// Supplies function grid cells on demand from the active collection. The # column shows a
        /// 1-based position, so row 0 shows "1". colFill is the last column, so the first guard
        /// also skips that blank filler column.
        /// </summary>
        private void dataGridViewFun_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex >= colFill.Index)
                {
                    return;
                }
                if (_elementType == AdapterEnum.ElementTypes.Read)
                {
                    // The grid can briefly have more rows than the collection while RowCount is
                    // being reset, so out-of-range rows are left blank.
                    if (e.RowIndex >= _readFun.ListReadFunItem.Count)
                    {
                        return;
                    }
                    ReadFunItems item = _readFun.ListReadFunItem[e.RowIndex];
                    if (e.ColumnIndex == colIndex.Index)
                    {
                        e.Value = (e.RowIndex + 1).ToString();
                    }
                    else if (e.ColumnIndex == colFunName.Index)
                    {
                        e.Value = item.FunName;
                    }
                    else if (e.ColumnIndex == colUnit.Index)
                    {
                        e.Value = item.Unit;
                    }
                }
                else if (_elementType == AdapterEnum.ElementTypes.Write)
                {
                    if (e.RowIndex >= _writeFun.ListWriteFunItem.Count)
                    {
                        return;
                    }
                    WriteFunItems item = _writeFun.ListWriteFunItem[e.RowIndex];
                    if (e.ColumnIndex == colIndex.Index)
                    {
                        e.Value = (e.RowIndex + 1).ToString();
                    }
                    else if (e.ColumnIndex == colFunName.Index)
                    {
                        e.Value = item.FunName;
                    }
                    else if (e.ColumnIndex == colUnit.Index)
                    {
                        e.Value = item.Unit;
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Writes an edited name or unit back into the function item. A null value, such as a
        /// cleared cell, is stored as an empty string, which validation later reports as an empty
        /// name.
        /// </summary>
        private void dataGridViewFun_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                // Index and filler columns are read-only and have no backing field.
                if (e.ColumnIndex == colIndex.Index || e.ColumnIndex == colFill.Index)
                {
                    return;
                }
                if (_elementType == AdapterEnum.ElementTypes.Read)
                {
                    if (e.RowIndex >= _readFun.ListReadFunItem.Count)
                    {
                        return;
                    }
                    string newValue = string.Empty;
                    if (e.Value != null)
                    {
                        newValue = e.Value.ToString();
                    }
                    ReadFunItems item = _readFun.ListReadFunItem[e.RowIndex];
                    if (e.ColumnIndex == colFunName.Index)
                    {
                        item.FunName = newValue;
                    }
                    else if (e.ColumnIndex == colUnit.Index)
                    {
                        item.Unit = newValue;
                    }
                }
                else if (_elementType == AdapterEnum.ElementTypes.Write)
                {
                    if (e.RowIndex >= _writeFun.ListWriteFunItem.Count)
                    {
                        return;
                    }
                    string newValue = string.Empty;
                    if (e.Value != null)
                    {
                        newValue = e.Value.ToString();
                    }
                    WriteFunItems item = _writeFun.ListWriteFunItem[e.RowIndex];
                    if (e.ColumnIndex == colFunName.Index)
                    {
                        item.FunName = newValue;
                    }
                    else if (e.ColumnIndex == colUnit.Index)
                    {
                        item.Unit = newValue;
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 值发生更改
        /// </summary>
        private void dataGridViewFun_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only sets the change flag. The value itself has already been stored by
            // dataGridViewFun_CellValuePushed.
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                _isChanged = true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Switches the current function. For example, with function 0 current and a click on row
        /// 2, the marks now on the right grid are saved into function 0, then function 2 becomes
        /// current and its saved elements are re-checked.
        /// </summary>
        private void dataGridViewFun_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                GetListInfo();//选择下一项功能指令时先保存当前功能指令中选择的信号
                // e.RowIndex is used as an index without a range check, because the function
                // grid's RowCount always matches the active collection.
                if (_elementType == AdapterEnum.ElementTypes.Read)
                {
                    _currFunRead = _readFun.ListReadFunItem[e.RowIndex];
                }
                else if (_elementType == AdapterEnum.ElementTypes.Write)
                {
                    _currFunWrite = _writeFun.ListWriteFunItem[e.RowIndex];
                }
                RefreshListInfo();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// No validation happens while editing; CheckAdapterFunRead and CheckAdapterFunWrite run
        /// only from the OK button.
        /// </summary>
        private void dataGridViewFun_Validating(object sender, CancelEventArgs e)
        {
        }
        /// <summary>
        /// Because a handler is attached, the grid does not show its default data error dialog,
        /// even though this body is empty.
        /// </summary>
        private void dataGridViewFun_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
        #endregion

        #region 数据流水线列表DataGridView
        /// <summary>
        /// 双击
        /// </summary>
        private void dataGridViewList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Opens ExtraActionWnd for one write element. It offers the valueless elements of the
            // same PLC, along with the element's current extra actions. On OK the returned list
            // replaces the old one. The current function's ListWriteItem is then rebuilt from the
            // checked rows, so it holds the same WriteActionInfo objects that now carry the edit.
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex != this.colExtraAction.Index)
                {
                    return;
                }
                if (_elementType != AdapterEnum.ElementTypes.Write)
                {
                    return;
                }
                if (e.RowIndex >= _listAllWriteItemView.Count)
                {
                    return;
                }
                AdapterWriteElementView item = this._listAllWriteItemView[e.RowIndex];
                if (!_dicPlcAction.ContainsKey(item.PlcIndex))
                {
                    return;
                }
                // dlg.EnableEdit lets the dialog open read-only when this form is not editable;
                // the handler itself is not gated on _enableEdit.
                ExtraActionWnd dlg = new ExtraActionWnd(_dicPlcAction[item.PlcIndex], item.WriteActionInfo.ListExtraAction);
                dlg.EnableEdit = _enableEdit;
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    item.WriteActionInfo.ListExtraAction = dlg.ListAction;
                    dataGridViewList.InvalidateCell(e.ColumnIndex, e.RowIndex);
                    _isChanged = true;
                    // The filter matches the current function by reference, so at most one item is
                    // updated, and none when no function is current.
                    foreach (WriteFunItems writeFun in _writeFun.ListWriteFunItem.Where(p => p == _currFunWrite))
                    {
                        writeFun.ListWriteItem = _listAllWriteItemView.Where(p => p.Select).Select(p => p.WriteActionInfo).ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Supplies element grid cells from the view lists. In read mode colExtraAction gets no
        /// value because the column is hidden.
        /// </summary>
        private void dataGridViewList_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                if (_elementType == AdapterEnum.ElementTypes.Read)
                {
                    if (e.RowIndex >= _listAllReadItemView.Count)
                    {
                        return;
                    }
                    AdapterReadElementView item = _listAllReadItemView[e.RowIndex];
                    if (e.ColumnIndex == colListIndex.Index)
                    {
                        e.Value = (e.RowIndex + 1).ToString();

                    }
                    else if (e.ColumnIndex == colCheck.Index)
                    {
                        // The check box shows the view's Select flag, which RefreshListInfo sets
                        // from the current function's saved elements.
                        e.Value = item.Select;
                    }
                    else if (e.ColumnIndex == colPlc.Index)
                    {
                        e.Value = item.GetPlcString();
                    }
                    else if (e.ColumnIndex == colLevelIndex.Index)
                    {
                        e.Value = item.LevelIndex.ToString();
                    }
                    else if (e.ColumnIndex == colName.Index)
                    {
                        e.Value = item.Name;
                    }
                    
                }
                else if (_elementType == AdapterEnum.ElementTypes.Write)
                {
                    if (e.RowIndex >= _listAllWriteItemView.Count)
                    {
                        return;
                    }
                    AdapterWriteElementView item = _listAllWriteItemView[e.RowIndex];
                    if (e.ColumnIndex == colListIndex.Index)
                    {
                        e.Value = (e.RowIndex + 1).ToString();

                    }
                    else if (e.ColumnIndex == colCheck.Index)
                    {
                        e.Value = item.Select;
                    }
                    else if (e.ColumnIndex == colPlc.Index)
                    {
                        e.Value = item.GetPlcString();
                    }
                    else if (e.ColumnIndex == colLevelIndex.Index)
                    {
                        e.Value = item.LevelIndex.ToString();
                    }
                    else if (e.ColumnIndex == colName.Index)
                    {
                        e.Value = item.Name;
                    }
                    else if (e.ColumnIndex == colExtraAction.Index)
                    {
                        e.Value = item.GetExtraActionStr();
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Only the check column is editable. The new state goes into the view's Select flag and
        /// reaches the current function only when GetListInfo runs.
        /// </summary>
        private void dataGridViewList_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex != colCheck.Index)
                {
                    return;
                }
                if (_elementType == AdapterEnum.ElementTypes.Read)
                {
                    if (e.RowIndex >= _listAllReadItemView.Count)
                    {
                        return;
                    }
                    AdapterReadElementView item = _listAllReadItemView[e.RowIndex];
                    if (e.ColumnIndex == colCheck.Index)
                    {
                        item.Select = (bool)e.Value;
                    }
                }
                else if (_elementType == AdapterEnum.ElementTypes.Write)
                {
                    if (e.RowIndex >= _listAllWriteItemView.Count)
                    {
                        return;
                    }
                    AdapterWriteElementView item = _listAllWriteItemView[e.RowIndex];
                    if (e.ColumnIndex == colCheck.Index)
                    {
                        item.Select = (bool)e.Value;
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        // 解决值Dirty状态更改的问题
        private void dataGridViewList_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                // Check box edits otherwise stay pending until the cell loses focus. Committing at
                // once makes CellValuePushed and CellValueChanged fire on the click itself.
                DataGridView dataGridView = sender as DataGridView;
                if (dataGridView.IsCurrentCellDirty)
                {
                    dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Only check column changes count as edits. The other list columns are read-only.
        /// </summary>
        private void dataGridViewList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex != colCheck.Index)
                {
                    return;
                }
                _isChanged = true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion
        #region MenuStrip
        /// <summary>
        /// Cancels the menu when editing is off or there are no elements to assign. It also cancels
        /// when the right-click falls inside the 25-pixel column header band. Delete and Clear are
        /// disabled while there are no functions. The insert items stay enabled so the first
        /// function can still be added.
        /// </summary>
        private void MenuStripCustom_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                if (!_enableEdit || !HaveElementCollection())
                {
                    e.Cancel = true;
                    return;
                }
                ContextMenuStrip menuStrip = sender as ContextMenuStrip;
                if (menuStrip == null)
                {
                    return;
                }
                DataGridView dataGridView = menuStrip.SourceControl as DataGridView;
                if (dataGridView == null)
                {
                    return;
                }
                if (dataGridView.PointToClient(Control.MousePosition).Y < dataGridView.ColumnHeadersHeight)
                {
                    e.Cancel = true;
                    return;
                }
                if (_elementType == AdapterEnum.ElementTypes.Read)
                {
                    if (_readFun.ListReadFunItem.Count <= 0)
                    {
                        MenuItemDelete.Enabled = false;
                        MenuItemClear.Enabled = false;
                    }
                    else
                    {
                        MenuItemDelete.Enabled = true;
                        MenuItemClear.Enabled = true;
                    }
                }
                else if (_elementType == AdapterEnum.ElementTypes.Write)
                {
                    if (_writeFun.ListWriteFunItem.Count <= 0)
                    {
                        MenuItemDelete.Enabled = false;
                        MenuItemClear.Enabled = false;
                    }
                    else
                    {
                        MenuItemDelete.Enabled = true;
                        MenuItemClear.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Adds an empty function below the current row and makes it current. With five functions
        /// and the current cell on row 2, the new item goes to index 3. With no functions it goes
        /// to index 0. GetListInfo runs before the insert so the previous function keeps its marks.
        /// An item whose list is null or empty then shows every element unchecked.
        /// </summary>
        private void MenuItemInsertDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }
                int index = 0;
                if (dataGridViewFun != null && dataGridViewFun.CurrentCell != null)
                {
                    index = dataGridViewFun.CurrentCell.RowIndex;
                }
                if (_elementType == AdapterEnum.ElementTypes.Read)
                {
                    if (_readFun.ListReadFunItem.Count == 0)
                    {
                        index = 0;
                    }
                    else
                    {
                        // With no current cell, index is still 0 here, so the new item lands at
                        // index 1, after the first function.
                        index++;
                    }
                    GetListInfo();//插入数据前，先保存当前的选择的信号
                    _readFun.ListReadFunItem.Insert(index, new ReadFunItems());
                    _currFunRead = _readFun.ListReadFunItem[index];
                }
                else if (_elementType == AdapterEnum.ElementTypes.Write)
                {
                    if (_writeFun.ListWriteFunItem.Count == 0)
                    {
                        index = 0;
                    }
                    else
                    {
                        index++;
                    }
                    GetListInfo();//插入数据前，先保存当前的选择的信号
                    _writeFun.ListWriteFunItem.Insert(index, new WriteFunItems());
                    _currFunWrite = _writeFun.ListWriteFunItem[index];
                }
                // The grid is resized before CurrentCell is set, so Rows[index] exists.
                RefreshDataGridView();
                RefreshListInfo();
                dataGridViewFun.CurrentCell = dataGridViewFun.Rows[index].Cells[0];
                _isChanged = true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Adds an empty function at the current row, pushing that row down. With the current cell
        /// on row 2, the new item takes index 2 and the old one moves to 3. The guard keeps index
        /// within Insert's allowed range of 0 to Count.
        /// </summary>
        private void MenuItemInsertUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }
                int index = 0;
                if (dataGridViewFun != null && dataGridViewFun.CurrentCell != null)
                {
                    index = dataGridViewFun.CurrentCell.RowIndex;
                }
                if (_elementType == AdapterEnum.ElementTypes.Read)
                {
                    if (_readFun.ListReadFunItem.Count >= index)
                    {
                        GetListInfo();//插入数据前，先保存当前的选择的信号
                        _readFun.ListReadFunItem.Insert(index, new ReadFunItems());
                        _currFunRead = _readFun.ListReadFunItem[index];
                        RefreshDataGridView();
                        RefreshListInfo();
                        dataGridViewFun.CurrentCell = dataGridViewFun.Rows[index].Cells[0];
                        _isChanged = true;
                    }
                }
                else if (_elementType == AdapterEnum.ElementTypes.Write)
                {
                    if (_writeFun.ListWriteFunItem.Count >= index)
                    {
                        GetListInfo();//插入数据前，先保存当前的选择的信号
                        _writeFun.ListWriteFunItem.Insert(index, new WriteFunItems());
                        _currFunWrite = _writeFun.ListWriteFunItem[index];
                        RefreshDataGridView();
                        RefreshListInfo();
                        dataGridViewFun.CurrentCell = dataGridViewFun.Rows[index].Cells[0];
                        _isChanged = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Asks for confirmation, then removes each row reported by NetCommWnd.GetSelectRow from
        /// both the collection and the grid. The dictionary keys are used as row indices.
        /// Afterwards the current cell's row, if still in range, decides the new current function;
        /// otherwise it becomes null and every element shows unchecked.
        /// </summary>
        private void MenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }
                DialogResult dlgResult = MessageBox.Show(Resource.makeSureDelete, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dlgResult != DialogResult.Yes)
                {
                    return;
                }
                Dictionary<int, DataGridViewRow> dicSelect = Steps.NetCommWnd.GetSelectRow(dataGridViewFun, false);
                foreach (var item in dicSelect)
                {
                    if (_elementType == AdapterEnum.ElementTypes.Read)
                    {
                        // The collection and the grid rows are removed in the same step so the
                        // virtual grid's row count stays equal to the list length.
                        _readFun.ListReadFunItem.RemoveAt(item.Key);
                    }
                    else if (_elementType == AdapterEnum.ElementTypes.Write)
                    {
                        _writeFun.ListWriteFunItem.RemoveAt(item.Key);
                    }
                    dataGridViewFun.Rows.RemoveAt(item.Key);
                }
                int index = 0;
                if (dataGridViewFun != null && dataGridViewFun.CurrentCell != null)
                {
                    index = dataGridViewFun.CurrentCell.RowIndex;
                }
                if (_elementType == AdapterEnum.ElementTypes.Read)
                {
                    if (_readFun.ListReadFunItem.Count > index)
                    {
                        _currFunRead = _readFun.ListReadFunItem[index];
                    }
                    else
                    {
                        _currFunRead = null;
                    }
                }
                else if (_elementType == AdapterEnum.ElementTypes.Write)
                {
                    if (_writeFun.ListWriteFunItem.Count > index)
                    {
                        _currFunWrite = _writeFun.ListWriteFunItem[index];
                    }
                    else
                    {
                        _currFunWrite = null;
                    }
                }
                RefreshListInfo();
                RefreshDataGridView();
                // The change flag is set only if at least one row was actually removed.
                if (dicSelect.Count > 0)
                {
                    _isChanged = true;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Removes every function without confirmation. This is reachable only through
        /// MenuStripCustom, whose Opening handler already cancels when editing is off. With no
        /// current function, RefreshListInfo clears all check marks.
        /// </summary>
        private void MenuItemClear_Click(object sender, EventArgs e)
        {
            try
            {
                if (_elementType == AdapterEnum.ElementTypes.Read)
                {
                    if (_readFun.ListReadFunItem.Count > 0)
                    {
                        // Clearing an already empty list does not count as a change.
                        _isChanged = true;
                    }
                    _readFun.ListReadFunItem.Clear();
                    dataGridViewFun.RowCount = 0;
                    _currFunRead = null;
                }
                else if (_elementType == AdapterEnum.ElementTypes.Write)
                {
                    if (_writeFun.ListWriteFunItem.Count > 0)
                    {
                        _isChanged = true;
                    }
                    _writeFun.ListWriteFunItem.Clear();
                    dataGridViewFun.RowCount = 0;
                    _currFunWrite = null;
                }
                RefreshListInfo();
                RefreshDataGridView();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Cancels the element menu when editing is off, when the click is in the header band, or
        /// when the grid has no rows, so the items below never run on an empty list.
        /// </summary>
        private void MenuStripList_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    e.Cancel = true;
                    return;
                }
                ContextMenuStrip menuStrip = sender as ContextMenuStrip;
                if (menuStrip == null)
                {
                    return;
                }
                DataGridView dataGridView = menuStrip.SourceControl as DataGridView;
                if (dataGridView == null)
                {
                    return;
                }
                if (dataGridView.PointToClient(Control.MousePosition).Y < dataGridView.ColumnHeadersHeight || dataGridView.RowCount == 0)
                {
                    e.Cancel = true;
                    return;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Checks every element row reported by NetCommWnd.GetSelectRow, using the dictionary keys
        /// as indices into the view list. The menu is closed explicitly, and RefreshEdit makes a
        /// cell still in edit mode show the new value. The marks reach the current function only
        /// when GetListInfo next runs.
        /// </summary>
        private void MenuItemSelect_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridView dataGridView = Rs485Edit.GetDataGridView(sender);
                if (dataGridView == null)
                {
                    return;
                }
                Dictionary<int, DataGridViewRow> dicSelect = Steps.NetCommWnd.GetSelectRow(dataGridView, true);
                if (_elementType == AdapterEnum.ElementTypes.Read)
                {
                    foreach (var item in dicSelect)
                    {
                        _listAllReadItemView[item.Key].Select = true;
                        _isChanged = true;
                    }
                }
                else if (_elementType == AdapterEnum.ElementTypes.Write)
                {
                    foreach (var item in dicSelect)
                    {
                        _listAllWriteItemView[item.Key].Select = true;
                        _isChanged = true;
                    }
                }
                ContextMenuStrip contextMenuStrip = Rs485Edit.GetContextMenuStrip(sender);
                if (contextMenuStrip != null)
                {
                    contextMenuStrip.Close();
                }
                dataGridView.RefreshEdit();
                dataGridView.Invalidate();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// The mirror of MenuItemSelect_Click: it unchecks the selected rows and marks a change
        /// only when at least one row was affected.
        /// </summary>
        private void MenuItemCancel_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridView dataGridView = Rs485Edit.GetDataGridView(sender);
                if (dataGridView == null)
                {
                    return;
                }
                Dictionary<int, DataGridViewRow> dicSelect = Steps.NetCommWnd.GetSelectRow(dataGridView, true);
                if (_elementType == AdapterEnum.ElementTypes.Read)
                {
                    foreach (var item in dicSelect)
                    {
                        _listAllReadItemView[item.Key].Select = false;
                        _isChanged = true;
                    }
                }
                else if (_elementType == AdapterEnum.ElementTypes.Write)
                {
                    foreach (var item in dicSelect)
                    {
                        _listAllWriteItemView[item.Key].Select = false;
                        _isChanged = true;
                    }
                }
                dataGridView.RefreshEdit();
                dataGridView.Invalidate();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Checks every element, not only the visible or selected ones. It marks a change even if
        /// all were already checked.
        /// </summary>
        private void MenuItemSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }
                if (_elementType == AdapterEnum.ElementTypes.Read)
                {
                    foreach (var item in _listAllReadItemView)
                    {
                        item.Select = true;
                    }
                }
                else if (_elementType == AdapterEnum.ElementTypes.Write)
                {
                    foreach (var item in _listAllWriteItemView)
                    {
                        item.Select = true;
                    }
                }
                dataGridViewList.RefreshEdit();
                dataGridViewList.Invalidate();
                _isChanged = true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Flips each element's flag. Applying it twice restores the original marks, but _isChanged
        /// stays true.
        /// </summary>
        private void MenuItemInvertSelect_Click(object sender, EventArgs e)
        {
            try
            {
                if (_elementType == AdapterEnum.ElementTypes.Read)
                {
                    foreach (var item in _listAllReadItemView)
                    {
                        item.Select = !item.Select;
                    }
                }
                else if (_elementType == AdapterEnum.ElementTypes.Write)
                {
                    foreach (var item in _listAllWriteItemView)
                    {
                        item.Select = !item.Select;
                    }
                }
                dataGridViewList.RefreshEdit();
                dataGridViewList.Invalidate();
                _isChanged = true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion


        /// <summary>
        /// GetListInfo runs first so the current function's latest marks are included in
        /// validation. The check method returns the first problem as a message, or an empty string.
        /// On a message an error box is shown and the form stays open for correction.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                GetListInfo();//确认前，先保存当前的选择的信号
                string checkResult = String.Empty;
                if (_elementType == AdapterEnum.ElementTypes.Read)
                {
                    checkResult = CheckAdapterFunRead();
                }
                else if (_elementType == AdapterEnum.ElementTypes.Write)
                {
                    checkResult = CheckAdapterFunWrite();
                }
                if (!String.IsNullOrWhiteSpace(checkResult))
                {
                    MessageBox.Show(checkResult, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // DialogResult is assigned after Close; the caller tests for OK to accept the
                // collections.
                this.Close();
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Nothing is rolled back. Names, units and saved selections were written straight into the
        /// collection passed to the constructor, so the caller must ignore or restore it on Cancel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
        /// <summary>
        /// Replaces the current function's element list with a new list of the checked rows, in
        /// element order. For read mode it stores each row's ReadItem, and for write mode its
        /// WriteActionInfo. When no function is current, nothing is saved, and the marks are lost
        /// at the next RefreshListInfo.
        /// </summary>
        private void GetListInfo()
        {
            if (_elementType == AdapterEnum.ElementTypes.Read)
            {
                if (_currFunRead != null)
                {
                    _currFunRead.ListReadItem = _listAllReadItemView.Where(p => p.Select).Select(p => p.ReadItem).ToList();
                }
            }
            else if (_elementType == AdapterEnum.ElementTypes.Write)
            {
                if (_currFunWrite != null)
                {
                    _currFunWrite.ListWriteItem = _listAllWriteItemView.Where(p => p.Select).Select(p => p.WriteActionInfo).ToList();
                }
            }
        }
        /// <summary>
        /// Rebuilds every view's Select flag from the current function's saved list. Matching is by
        /// value, not by reference: a row is checked when some saved item has the same Name,
        /// PlcIndex and LevelIndex. For example, a saved item named "A" on PLC 1, level 2 checks
        /// exactly the view row with those three values. A null or empty saved list unchecks every
        /// row.
        /// </summary>
        private void RefreshListInfo()
        {
            try
            {
                if (_elementType == AdapterEnum.ElementTypes.Read)
                {
                    if (_currFunRead != null && _currFunRead.ListReadItem != null && _currFunRead.ListReadItem.Count > 0)
                    {
                        foreach (var item in _listAllReadItemView)//根据已选中的信息标记要显示的数据
                        {
                            if (_currFunRead.ListReadItem.FindIndex(p => p.Name.Equals(item.Name) && p.PlcIndex == item.PlcIndex && p.LevelIndex == item.LevelIndex) != -1)
                            {
                                item.Select = true;
                            }
                            else
                            {
                                item.Select = false;
                            }
                        }
                    }
                    else
                    {
                        foreach (var item in _listAllReadItemView)
                        {
                            item.Select = false;
                        }
                    }
                }
                else if (_elementType == AdapterEnum.ElementTypes.Write)
                {
                    if (_currFunWrite != null && _currFunWrite.ListWriteItem != null && _currFunWrite.ListWriteItem.Count > 0)
                    {
                        //根据已选中的信息标记要显示的数据
                        foreach (var item in _listAllWriteItemView)
                        {
                            if (_currFunWrite.ListWriteItem.FindIndex(p => p.Name.Equals(item.Name) && p.PlcIndex == item.PlcIndex && p.LevelIndex == item.LevelIndex) != -1)
                            {
                                item.Select = true;
                            }
                            else
                            {
                                item.Select = false;
                            }
                        }
                    }
                    else
                    {
                        foreach (var item in _listAllWriteItemView)
                        {
                            item.Select = false;
                        }
                    }
                }
                // The virtual grid caches nothing, so repainting is enough for the cells to query
                // the new flags.
                dataGridViewList.Invalidate();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Setting RowCount to 0 before the real count makes the virtual grid drop all rows and ask
        /// for every cell again, even when the count is unchanged.
        /// </summary>
        private void RefreshDataGridView()
        {
            dataGridViewFun.RowCount = 0;
            if (_elementType == AdapterEnum.ElementTypes.Read)
            {
                dataGridViewFun.RowCount = _readFun.ListReadFunItem.Count;
            }
            else if (_elementType == AdapterEnum.ElementTypes.Write)
            {
                dataGridViewFun.RowCount = _writeFun.ListWriteFunItem.Count;
            }
        }

        /// <summary>
        /// 检测信号集合
        /// </summary>
        public string CheckAdapterFunRead()
        {
            string result = string.Empty;
            try
            {
                int count = _readFun.ListReadFunItem.Count;
                for (int i = 0; i < count; i++)
                {
                    ReadFunItems item = _readFun.ListReadFunItem[i];
                    item.Index = i;
                    if (string.IsNullOrWhiteSpace(item.FunName))
                    {
                        result = string.Format(Resource2.rowEmpty, i + 1, colFunName.HeaderText);
                        return result;
                    }
                    // The search starts at i + 1, so each duplicate pair is reported once, at its
                    // first occurrence. Names are compared with case-sensitive, ordinal Equals.
                    int otherIndex = _readFun.ListReadFunItem.FindIndex(i + 1, p => p.FunName.Equals(item.FunName));
                    if (otherIndex != -1)
                    {
                        result = string.Format(ResourceN.SameLineInfo, colFunName.HeaderText, i + 1, otherIndex + 1);
                        return result;
                    }
                    if (item.ListReadItem == null || item.ListReadItem.Count <= 0)
                    {
                        result =string.Format(Resource1.NoSelectSig, item.FunName);
                        return result;
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return result;
            }
        }

        /// <summary>
        /// 检测信号集合
        /// </summary>
        public string CheckAdapterFunWrite()
        {
            string result = string.Empty;
            try
            {
                int count = _writeFun.ListWriteFunItem.Count;
                for (int i = 0; i < count; i++)
                {
                    WriteFunItems item = _writeFun.ListWriteFunItem[i];
                    item.Index = i;
                    if (string.IsNullOrWhiteSpace(item.FunName))
                    {
                        result = string.Format(Resource2.rowEmpty, i + 1, colFunName.HeaderText);
                        return result;
                    }
                    int otherIndex = _writeFun.ListWriteFunItem.FindIndex(i + 1, p => p.FunName.Equals(item.FunName));
                    if (otherIndex != -1)
                    {
                        result = string.Format(ResourceN.SameLineInfo, colFunName.HeaderText, i + 1, otherIndex + 1);
                        return result;
                    }
                    if (item.ListWriteItem == null || item.ListWriteItem.Count <= 0)
                    {
                        result = string.Format(Resource1.NoSelectWriteCmd, item.FunName);
                        return result;
                    }
                }
                // The list is rebuilt from every element row, checked or not, that has at least
                // one extra action. It is written only when every function passes, and it is what
                // the write SetListElementView reads on the next opening.
                _writeFun.ListHaveActionElement = new List<AdapterWriteActionElement>();
                count = _listAllWriteItemView.Count;
                for (int i = 0; i < count; i++)
                {
                    AdapterWriteElementView item = _listAllWriteItemView[i];
                    if (item.WriteActionInfo != null && item.WriteActionInfo.ListExtraAction != null && item.WriteActionInfo.ListExtraAction.Count > 0)
                    {
                        _writeFun.ListHaveActionElement.Add(item.WriteActionInfo);
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return result;
            }
        }

        /// <summary>
        /// Wraps each read element in a view that starts unchecked. The real marks come later from
        /// RefreshListInfo, once a current function is chosen.
        /// </summary>
        private void SetListElementView(List<AdapterReadElement> listItem)
        {
            try
            {
                _listAllReadItemView = new List<AdapterReadElementView>();
                int length = listItem.Count;
                for (int i = 0; i < length; i++)
                {
                    _listAllReadItemView.Add(new AdapterReadElementView(false, listItem[i]));
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Wraps each write element for the list grid. If the collection already stores an action
        /// element with the same Name, that stored object is reused, so its extra actions appear
        /// again. Otherwise a fresh AdapterWriteActionElement is built from the element. In the
        /// same pass, elements whose ListValue is null or empty are grouped by PlcIndex into
        /// _dicPlcAction.
        /// </summary>
        private void SetListElementView(List<AdapterWriteElement> listItem, WriteFunCollection writeFun)
        {
            try
            {
                _listAllWriteItemView = new List<AdapterWriteElementView>();
                _dicPlcAction = new Dictionary<int, List<AdapterWriteElement>>();
                int length = listItem.Count;
                for (int i = 0; i < length; i++)
                {
                    AdapterWriteElement item = listItem[i];
                    if (writeFun.ListHaveActionElement != null && writeFun.ListHaveActionElement.Count > 0)
                    {
                        // Matching here is by Name alone, unlike RefreshListInfo, which also
                        // compares PlcIndex and LevelIndex.
                        int findIndex = writeFun.ListHaveActionElement.FindIndex(p => p.Name.Equals(item.Name));
                        if (findIndex != -1)
                        {
                            _listAllWriteItemView.Add(new AdapterWriteElementView(false, writeFun.ListHaveActionElement[findIndex]));
                        }
                        else
                        {
                            _listAllWriteItemView.Add(new AdapterWriteElementView(false, new AdapterWriteActionElement(item)));
                        }
                    }
                    else
                    {
                        _listAllWriteItemView.Add(new AdapterWriteElementView(false, new AdapterWriteActionElement(item)));
                    }
                    if (item.ListValue == null || item.ListValue.Count <= 0)
                    {
                        if (!_dicPlcAction.ContainsKey(item.PlcIndex))
                        {
                            _dicPlcAction[item.PlcIndex] = new List<AdapterWriteElement>();
                        }
                        _dicPlcAction[item.PlcIndex].Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Returns true when the active mode has at least one element row. MenuStripCustom_Opening
        /// uses it to keep functions from being added when there is nothing to assign to them.
        /// </summary>
        private bool HaveElementCollection()
        {
            if (_elementType == AdapterEnum.ElementTypes.Read)
            {
                if (_listAllReadItemView != null && _listAllReadItemView.Count > 0)
                {
                    return true;
                }
            }
            else if (_elementType == AdapterEnum.ElementTypes.Write)
            {
                if (_listAllWriteItemView != null && _listAllWriteItemView.Count > 0)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
