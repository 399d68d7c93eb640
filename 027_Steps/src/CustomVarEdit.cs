/*
 * Edits a list of custom variables beside a checklist of bus signals, with changes written
 * straight into the supplied Grouping. The left grid runs in virtual mode over
 * CusVarGroup.ListCusGroup, and the right grid runs over ListSigStr, which is built from ListDBC
 * and Smbus. cusVarEdit points at the variable whose signals the right grid shows. Before
 * cusVarEdit moves to another variable, GetListInfo must copy the checked signals into it, and
 * RefreshListInfo then loads the new variable's signals into the check boxes. Context menus
 * insert, delete, copy and paste variables through the internal dicCopyCustomVar buffer, and OK
 * runs CheckCustomVar before closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common;
using CommonCtrl;
using Common.Resource;

namespace Steps
{
    public partial class CustomVarEdit : Form
    {
        public CustomVarEdit()
        {
            // The controls must exist before RefreshLanguage writes their texts, so
            // InitializeComponent runs first.
            InitializeComponent();
            Icon = ProgramImage.Icon;
            RefreshLanguage();
        }

        /// <summary>
        /// RefreshEnable reads this only once, during Load, to make the grids read-only and hide
        /// OK, so it has to be set before the form is shown. The menu handlers read it again on
        /// every call.
        /// </summary>
        private bool _enableEdit = true;
        /// <summary>
        /// 是否允许编辑
        /// </summary>
        public bool EnableEdit
        {
            // Setting it after Load has no effect on the grids' read-only state or on the OK
            // button.
            set { _enableEdit = value; }
            get { return _enableEdit; }
        }

        /// <summary>
        /// 剪切板，存储拷贝的单参数或多参数
        /// </summary>
        private Dictionary<bool, List<CustomVar>> dicCopyCustomVar = new Dictionary<bool, List<CustomVar>>();

        /// <summary>
        /// 数据库列表
        /// </summary>
        private List<DBC> _listDbc = new List<DBC>();
        /// <summary>
        /// 数据库列表
        /// </summary>
        public List<DBC> ListDBC
        {
            // Supplied by the caller before Load. GetAllSignalIfStr reads every DBC in it once to
            // build the signal checklist.
            set { _listDbc = value; }
            get { return _listDbc; }
        }
        //自定义变量分组
        private Grouping _cusVarGroup = new Grouping();
        /// <summary>
        /// 自定义变量分组
        /// </summary>
        public Grouping CusVarGroup
        {
            // The caller's object is edited in place: insert, delete, paste and clear change its
            // ListCusGroup directly, and btnCancel_Click closes without restoring anything.
            set { _cusVarGroup = value; }
            get { return _cusVarGroup; }
        }
        /// <summary>
        /// DBC信号列表
        /// </summary>
        private List<CustomValueView> ListSigStr = new List<CustomValueView>();
        /// <summary>
        /// 编辑中当前组织
        /// </summary>
        private CustomVar cusVarEdit = new CustomVar();
        /// <summary>
        /// Smbus
        /// </summary>
        private SMBUS _smbus = new SMBUS();
        /// <summary>
        /// Smbus
        /// </summary>
        public SMBUS Smbus
        {
            // Read once, in GetAllSignalIfStr, after the DBC signals, so SMBUS entries are listed
            // below them.
            set { _smbus = value; }
            get { return _smbus; }
        }
        /// <summary>
        /// 加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomVarEdit_Load(object sender, EventArgs e)
        {
            try
            {
                // Init builds the data that RefreshEnable then locks. Any exception from either is
                // logged rather than shown, and the form still opens.
                Init();
                RefreshEnable();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 界面语言刷新
        /// </summary>
        private void RefreshLanguage()
        {

            // Replaces the designer's fixed texts with resource strings so the dialog follows the
            // current language.
            MenuItemDelete.Text = Resource.delete;
            MenuItemClear.Text = Resource.Clear;
            MenuItemCopy.Text = Resource.copy;
            MenuItemPaste.Text = Resource.paste;
            MenuItemInsertUp.Text = Resource.InsertUp;
            MenuItemInsertDown.Text = Resource.InsertDown;
            MenuItemNextLine.Text = Resource.PasteNextLine;
            colIndex.HeaderText = Resource.index;
            colType.HeaderText = Resource.CalculateType;
            colCustomVarName.HeaderText = Resource.CustomVarName;
            colListIndex.HeaderText = Resource.index;
            colCheck.HeaderText = Resource.select;
            colName.HeaderText = Resource.Name;
            colUnit.HeaderText = Resource.unit;
            MenuItemSelect.Text = Resource.select;
            MenuItemCancel.Text = Resource.cancel;
            MenuItemSelectAll.Text = Resource.selectAll;
            MenuItemInvertSelect.Text = Resource.InverseSelection;
            btnOK.Text = Resource.ok;
            btnCancel.Text = Resource.cancel;
        }

        #region UI界面========
        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            try
            {
                // Order matters: the type combo items must exist before rows are drawn, and
                // ListSigStr must be built before RefreshListInfo marks entries in it.
                InitGroupComBox();
                GetAllSignalIfStr();

                // Resetting the row count makes the virtual grid ask for every cell again through
                // dataGridViewCustom_CellValueNeeded.
                RefreshDataGridView();
                cusVarEdit = new CustomVar();
                // If the list is empty, cusVarEdit stays a fresh CustomVar that is not in the
                // list. The right grid then shows every signal unchecked.
                if (CusVarGroup.ListCusGroup.Count > 0)
                {
                    if (dataGridViewCustom.CurrentCell != null && CusVarGroup.ListCusGroup.Count > dataGridViewCustom.CurrentCell.RowIndex)
                    {
                        // Keeps the selection on the grid's current row when it is still inside
                        // the list.
                        cusVarEdit = CusVarGroup.ListCusGroup[dataGridViewCustom.CurrentCell.RowIndex];
                    }
                    else
                    {
                        cusVarEdit = CusVarGroup.ListCusGroup[0];
                        // Otherwise row 0 becomes both the edited variable and the current cell.
                        dataGridViewCustom.CurrentCell = dataGridViewCustom.Rows[0].Cells[0];
                    }
                }
                
                //刷新界面
                RefreshListInfo();
                // Zero then the real count forces the signal grid to drop cached cells and
                // re-query ListSigStr.
                dataGridViewList.RowCount = 0;
                dataGridViewList.RowCount = ListSigStr.Count;

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitGroupComBox()
        {
            try
            {
                colType.Items.Clear();
                // Adds the display texts for codes 1 to 5. CheckCustomVar treats CusType 0 as an
                // unset type, so 0 gets no entry here.
                for (byte i = 1; i < 6; i++)
                {
                    colType.Items.Add(CustomVar.GetCusType(i));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 刷新部分控件状态
        /// </summary>
        private void RefreshEnable()
        {
            try
            {
                // Only the read-only case is handled. When editing is allowed, the designer
                // defaults are left as they are.
                if (!_enableEdit)
                {
                    dataGridViewCustom.ReadOnly = true;
                    dataGridViewList.ReadOnly = true;
                    btnOK.Enabled = false;
                    btnOK.Visible = false;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #endregion

        #region 自定义变量DataGridView编辑事件==========

        private void dataGridViewCustom_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // The virtual grid can ask for rows beyond the list while the row count is being
                // reset, so out-of-range requests are ignored and the cell stays empty.
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= CusVarGroup.ListCusGroup.Count || e.ColumnIndex >= Grouping.CusVarCol.Length)
                   return;

                CustomVar cusVar = CusVarGroup.ListCusGroup[e.RowIndex];
                // Grid columns are mapped by position through Grouping.CusVarCol, so the
                // designer's column order must match that array.
                Grouping.ColType colType = Grouping.CusVarCol[e.ColumnIndex];
                if (colType == Grouping.ColType.NO)
                {
                    // The index column is not stored in the variable; it is the 1-based row
                    // number, so row 0 shows "1".
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else
                {
                    e.Value = Grouping.GetParamValue(colType, cusVar);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewCustom_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= CusVarGroup.ListCusGroup.Count || e.ColumnIndex >= Grouping.CusVarCol.Length)
                    return;

                CustomVar cusVar = CusVarGroup.ListCusGroup[e.RowIndex];
                Grouping.ColType colType = Grouping.CusVarCol[e.ColumnIndex];
                // The typed value goes straight into the CustomVar held in ListCusGroup, because
                // in virtual mode the grid itself stores nothing.
                cusVar.SetParamValue(colType, e.Value);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #region 数据编辑相关事件
        /// <summary>
        /// 单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewCustom_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks (row -1) and clicks below the list are ignored.
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= CusVarGroup.ListCusGroup.Count)
                    return;
                // Saves the checked signals into the variable being left before cusVarEdit
                // switches to the clicked row. Without this, the ticks made for the previous
                // variable would be lost.
                GetListInfo();

                cusVarEdit = CusVarGroup.ListCusGroup[e.RowIndex];
                RefreshListInfo();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 值改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewCustom_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Does nothing beyond the index check; values are stored by
                // dataGridViewCustom_CellValuePushed.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                    return;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewCustom_Validating(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Attaching a handler stops DataGridView from showing its default error dialog, and errors
        /// such as a combo value not in colType.Items are silently dropped.
        /// </summary>
        private void dataGridViewCustom_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
        #endregion

        #endregion

        #region DBC和SMBUS信息==========

        /// <summary>
        /// DBC和SMBUS信息编辑事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewList_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Rows map one to one onto ListSigStr by index, which the menu handlers also rely
                // on when they use selected row keys as list indices.
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= ListSigStr.Count)
                    return;

                CustomValueView cusValue = ListSigStr[e.RowIndex];

                if (e.ColumnIndex == colListIndex.Index)
                {
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else if (e.ColumnIndex == colCheck.Index)
                {
                    // The check box shows bSelect, which RefreshListInfo sets from
                    // cusVarEdit.ListSignalStr.
                    e.Value = cusValue.bSelect;
                }
                else if (e.ColumnIndex == colName.Index)
                {
                    e.Value = cusValue.SignalStr;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// DBC和SMBUS信息编辑事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewList_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= ListSigStr.Count)
                    return;

                CustomValueView cusValue = ListSigStr[e.RowIndex];
                string strValue = string.Empty;
                if (e.Value != null) strValue = e.Value.ToString();

                if (e.ColumnIndex == colCheck.Index)
                {
                    // The check column pushes a boolean, so the value is cast directly. strValue
                    // is used only for the name column.
                    cusValue.bSelect = (bool)e.Value;
                }
                else if (e.ColumnIndex == colName.Index)
                {
                    cusValue.SignalStr = strValue;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewList_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                DataGridView dataGridView = sender as DataGridView;
                //立即提交编辑
                if (dataGridView.IsCurrentCellDirty)
                {
                    // Commits a check-box click at once, so CellValuePushed updates bSelect right
                    // away rather than when the cell loses focus. A following GetListInfo
                    // therefore sees the new tick.
                    dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        #region 右键菜单事件===========

        /// <summary>
        /// 自定义变量信息列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuStripCustom_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // In read-only mode the menu never opens, which also keeps MenuItemClear out of
                // reach, since that handler does not test the flag.
                if (!_enableEdit)
                {

                    e.Cancel = true;
                    return;
                }
                //不允许左键响应右键
                ContextMenuStrip menu = sender as ContextMenuStrip;
                if (menu == null) return;
                DataGridView dataGridView = menu.SourceControl as DataGridView;
                if (dataGridView == null) return;

                //判断是否点击在标题栏上,Y轴位置大于标题栏高度，说明是右键点击信息
                if (dataGridView.PointToClient(Control.MousePosition).Y < dataGridView.ColumnHeadersHeight)
                {
                    e.Cancel = true;
                    return;
                }

                //粘贴和剪切功能是否开启，先获取拷贝信息
                if (dicCopyCustomVar == null || dicCopyCustomVar.Count <= 0)
                {
                    MenuItemPaste.Enabled = false;
                }
                else
                {
                    MenuItemPaste.Enabled = Rs485Edit.GetPasteEnabled(dataGridView);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemInsertUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }
                //读取位置
                int index = 0;
                if (dataGridViewCustom != null && dataGridViewCustom.CurrentCell != null)
                {
                    // With no current cell, index stays 0 and the new variable goes to the top.
                    index = dataGridViewCustom.CurrentCell.RowIndex;
                }

                //插入位置
                if (CusVarGroup.ListCusGroup.Count >= index)
                {
                    CusVarGroup.ListCusGroup.Insert(index, new CustomVar());

                    // cusVarEdit still refers to the previously edited variable here, so its ticks
                    // are saved before it is replaced by the new empty one.
                    GetListInfo();
                    cusVarEdit = CusVarGroup.ListCusGroup[index];

                    RefreshDataGridView();
                    RefreshListInfo();

                    // Moves focus to the inserted row so the next edits apply to it.
                    dataGridViewCustom.CurrentCell = dataGridViewCustom.Rows[index].Cells[0];
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemInsertDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }
                int index = 0;
                if (dataGridViewCustom != null && dataGridViewCustom.CurrentCell != null)
                {
                    index = dataGridViewCustom.CurrentCell.RowIndex;
                }

                // With an empty list the first variable goes to index 0. Otherwise it goes after
                // the current row, so current row 2 gives index 3.
                if (CusVarGroup.ListCusGroup.Count == 0)
                    index = 0;
                else
                    index++;

                // Saves the current variable's ticked signals before cusVarEdit is moved to the
                // new entry.
                GetListInfo();
                CusVarGroup.ListCusGroup.Insert(index, new CustomVar());
                cusVarEdit = CusVarGroup.ListCusGroup[index];

                RefreshDataGridView();
                RefreshListInfo();

                dataGridViewCustom.CurrentCell = dataGridViewCustom.Rows[index].Cells[0];
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }
                // Nothing is removed unless the user answers Yes.
                if (MessageBox.Show(Resource.makeSureDelete, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;

                DataGridView dataGridView = Rs485Edit.GetDataGridView(sender);
                if (dataGridView == null)
                {
                    dataGridView = dataGridViewCustom;
                }
                // Each selected row key is removed both from ListCusGroup and from the grid rows,
                // keeping the two the same length.
                foreach (KeyValuePair<int, DataGridViewRow> keyValue in NetCommWnd.GetSelectRow(dataGridView, false))
                {
                    CusVarGroup.ListCusGroup.RemoveAt(keyValue.Key);
                    dataGridView.Rows.RemoveAt(keyValue.Key);
                }

                // After removal, the row the grid reports as current decides which variable is
                // shown next.
                int index = 0;
                if (dataGridView != null && dataGridView.CurrentCell != null)
                    index = dataGridView.CurrentCell.RowIndex;

                // Writes the ticks into the variable that was being edited before the delete, then
                // moves cusVarEdit to the variable now at the current row if one exists.
                GetListInfo();
                if (CusVarGroup.ListCusGroup.Count > index)
                    cusVarEdit = CusVarGroup.ListCusGroup[index];

                //当为空时，创建一个新的，防止索引溢出
                if (CusVarGroup.ListCusGroup.Count == 0)
                    cusVarEdit = new CustomVar();

                RefreshListInfo();
                // Re-sets the row count so the virtual grid matches the shortened list.
                RefreshDataGridView();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemCopy_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }
                DataGridView dataGridView = Rs485Edit.GetDataGridView(sender);
                if (dataGridView == null)
                {
                    dataGridView = dataGridViewCustom;
                }
                // Keys of the selected rows are indices into ListCusGroup. With no selection, the
                // buffer keeps its earlier contents.
                List<int> list = NetCommWnd.GetSelectRow(dataGridView, true).Keys.ToList();
                if (list.Count <= 0) return;

                // The buffer is emptied first, so it holds exactly one entry after a copy.
                dicCopyCustomVar.Clear();
                bool bSignal = true;

                if (list.Count > 1)
                {
                    // The key records whether the rows form a single run. For rows 2,3,4 the check
                    // is 2+3-1 = 4, so it is true; for rows 2,4,5 it gives 4, not 5, so it is
                    // false.
                    bSignal = list.First() + list.Count - 1 == list.Last() ? true : false;
                }
                dicCopyCustomVar[bSignal] = new List<CustomVar>();
                foreach (int item in list)
                {
                    // Clones are stored, so later edits to the source rows do not change what gets
                    // pasted.
                    dicCopyCustomVar[bSignal].Add(CusVarGroup.ListCusGroup[item].Clone());
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemPaste_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }
                // Paste starts at the first selected row.
                CustomVarPaste(dataGridViewCustom);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemNextLine_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }
                // Same as paste, but it starts on the row after the last selected one.
                CustomVarPaste(dataGridViewCustom, false);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #region 自定义变量粘贴
        /// <summary>
        /// 操作命令粘贴事件    
        /// </summary>
        /// <param name="dataGridView"></param>
        /// <param name="bCurrent">bool：true-当前行Index开始粘贴 false-当前行Index+1开始粘贴</param>
        private void CustomVarPaste(DataGridView dataGridView, bool bCurrent = true)
        {
            try
            {
                //读取当前序列行
                List<int> list = NetCommWnd.GetSelectRow(dataGridView, true).Keys.ToList();
                // Needs both a selected row and a non-empty buffer; otherwise nothing changes.
                if (list.Count <= 0 || dicCopyCustomVar == null || dicCopyCustomVar.Count <= 0) return;

                int index = list.First();
                if (!bCurrent)
                {
                    // For example, with rows 3 to 4 selected, pasting starts at index 5.
                    index = list.Last() + 1;
                }

                //粘贴行数
                int rowCount = dicCopyCustomVar.First().Value.Count;
                //当前操作最后行
                int nEndIndex = index + rowCount - 1;
                // Overwrites existing rows from index onward and appends past the end. For
                // example, pasting 3 rows at index 4 into a 5-item list replaces item 4 and adds
                // two new items.
                for (int i = index, k = 0; i <= nEndIndex; i++, k++)
                {
                    if (CusVarGroup.ListCusGroup.Count > i)
                    {
                        // A fresh clone each time, so pasting the same buffer twice never makes
                        // two rows share one CustomVar.
                        CusVarGroup.ListCusGroup[i] = dicCopyCustomVar.First().Value[k].Clone();
                    }
                    else
                    {
                        CusVarGroup.ListCusGroup.Add(dicCopyCustomVar.First().Value[k].Clone());
                    }
                }
                // Saves the ticks of the variable edited before the paste, then shows the last
                // pasted variable.
                GetListInfo();
                cusVarEdit = CusVarGroup.ListCusGroup[nEndIndex];

                RefreshDataGridView();
                RefreshListInfo();

                // Focus lands on the last pasted row, and every pasted row is selected so the
                // result is visible.
                dataGridView.CurrentCell = dataGridView.Rows[nEndIndex].Cells[0];
                for (int i = index; i <= nEndIndex; i++)
                {
                    dataGridView.Rows[i].Selected = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// 清除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemClear_Click(object sender, EventArgs e)
        {
            try
            {
                // Empties the caller's list at once; there is no confirmation and nothing is kept
                // to undo it.
                CusVarGroup.ListCusGroup.Clear();
                // A fresh variable outside the list keeps cusVarEdit from pointing at a removed
                // item, and all signal ticks clear.
                cusVarEdit = new CustomVar();

                RefreshListInfo();
                RefreshDataGridView();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// DBC和SMBUS右键菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuStripList_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {

                    e.Cancel = true;
                    return;
                }
                //不允许左键响应右键
                ContextMenuStrip menu = sender as ContextMenuStrip;
                if (menu == null) return;
                DataGridView dataGridView = menu.SourceControl as DataGridView;
                if (dataGridView == null) return;

                //判断是否点击在标题栏上,Y轴位置大于标题栏高度，说明是右键点击信息
                if (dataGridView.PointToClient(Control.MousePosition).Y < dataGridView.ColumnHeadersHeight || dataGridView.RowCount == 0)
                {
                    e.Cancel = true;
                    return;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 选中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemSelect_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridView view = Rs485Edit.GetDataGridView(sender);
                if (view == null) return;
                foreach (KeyValuePair<int, DataGridViewRow> keyValue in NetCommWnd.GetSelectRow(view, true))
                {
                    // The grid's selected row keys are used directly as ListSigStr indices, which
                    // works because rows match the list one to one.
                    ListSigStr[keyValue.Key].bSelect = true;
                }
                //关闭右键菜单
                ContextMenuStrip menu = Rs485Edit.GetContextMenuStrip(sender);
                if (menu != null) menu.Close();

                // RefreshEdit redraws the check box being edited and Invalidate repaints the rest
                // from bSelect. The change reaches cusVarEdit only at the next GetListInfo.
                view.RefreshEdit();

                view.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemCancel_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridView view = Rs485Edit.GetDataGridView(sender);
                if (view == null) return;
                foreach (KeyValuePair<int, DataGridViewRow> keyValue in NetCommWnd.GetSelectRow(view, true))
                {
                    // Unticks only the selected rows; the other ticks are kept.
                    ListSigStr[keyValue.Key].bSelect = false;
                }

                view.RefreshEdit();
                view.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }
                // Ticks every signal, not only the selected rows.
                foreach (CustomValueView itemInfo in ListSigStr)
                {
                    itemInfo.bSelect = true;
                }

                dataGridViewList.RefreshEdit();
                dataGridViewList.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 反选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemInvertSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // Flips every signal, selected rows or not. For example, with ticks on rows 1 and
                // 3 of 4, rows 2 and 4 end up ticked.
                foreach (CustomValueView itemInfo in ListSigStr)
                {
                    itemInfo.bSelect = !itemInfo.bSelect;
                }
                dataGridViewList.RefreshEdit();
                dataGridViewList.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        #region 按钮事件
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies the current ticks into cusVarEdit first, so the last variable edited is
                // saved before validation.
                GetListInfo();
                var sResult = CheckCustomVar();
                // Any message means validation failed; the dialog stays open so the user can fix
                // the row named.
                if (!string.IsNullOrWhiteSpace(sResult))
                {
                    MessageBox.Show(sResult, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                Close();
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // No changes are undone; ListCusGroup keeps whatever edits were made before Cancel.
            Close();
            DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region 自定义函数============
        /// <summary>
        /// 获取当前组织的组织成员
        /// </summary>
        private void GetListInfo()
        {
            if (cusVarEdit != null)
            {
                // Replaces the whole list with the SignalStr of every ticked entry, in ListSigStr
                // order. An unticked signal is dropped from the variable.
                cusVarEdit.ListSignalStr = ListSigStr.Where(p => p.bSelect).Select(p => p.SignalStr).ToList();
            }
        }
        /// <summary>
        /// 刷新组织成员
        /// </summary>
        private void RefreshListInfo()
        {
            try
            {
                // Each signal is ticked only if its string is in the variable's list. Strings the
                // variable has that are not in ListSigStr are never shown.
                if (cusVarEdit.ListSignalStr != null && cusVarEdit.ListSignalStr.Count > 0)
                {
                    foreach (CustomValueView itemInfo in ListSigStr)
                    {
                        if (cusVarEdit.ListSignalStr.Contains(itemInfo.SignalStr))
                        {
                            itemInfo.bSelect = true;
                        }
                        else
                        {
                            itemInfo.bSelect = false;
                        }
                    }
                }
                else
                {
                    // A variable with no signals, or a null list, shows every entry unticked.
                    foreach (CustomValueView itemInfo in ListSigStr)
                    {
                        itemInfo.bSelect = false;
                    }
                }
                dataGridViewList.Invalidate();
            }
            catch(Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 刷新自定义变量信息
        /// </summary>
        private void RefreshDataGridView()
        {
            // Zero and then the count forces the virtual grid to fetch every cell again, including
            // the 1-based index column, which shifts after an insert or delete.
            dataGridViewCustom.RowCount = 0;
            dataGridViewCustom.RowCount = CusVarGroup.ListCusGroup.Count;
        }

        /// <summary>
        /// 获取总线符号和数据库内信号字符的组合（用于3个组中）
        /// </summary>
        public void GetAllSignalIfStr()
        {
            try
            {
                // Rebuilt from scratch on each call, so it discards all current ticks.
                ListSigStr = new List<CustomValueView>();
                List<string> listSignalStr = new List<string>();
                // Only DBC signals whose read/write kind is NONE or READWRITE are listed.
                List<DBC.ReadWrite> listDBCRW = new List<DBC.ReadWrite> { DBC.ReadWrite.NONE, DBC.ReadWrite.READWRITE };
                foreach (DBC item in ListDBC)
                {
                    listSignalStr.AddRange(item.GetPrefixSignalStr(listDBCRW, ""));
                }
                // SMBUS entries whose RwType is NONE follow the DBC entries; every entry starts
                // unticked.
                listSignalStr.AddRange(Smbus.GetPrefixSignalStr(new List<SMBUS.RwType>() { SMBUS.RwType.NONE }));
                foreach (string signalStr in listSignalStr)
                {
                    ListSigStr.Add(new CustomValueView(false, signalStr));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// 自定义变量检测：变量名称，类型
        /// </summary>
        /// <returns></returns>
        public string CheckCustomVar()
        {
            string result = string.Empty;
            try
            {
                // Rows are checked in order and the first problem found is returned. An empty
                // string means every row passed.
                for (int i = 0; i < CusVarGroup.ListCusGroup.Count; i++)
                {
                    if (string.IsNullOrWhiteSpace(CusVarGroup.ListCusGroup[i].Name))
                    {
                        result = string.Format(Resource1.RowCustomNameEmpty, i + 1);
                        return result;
                    }
                    // CusType 0 means no type was chosen, since the type combo offers only codes 1
                    // to 5.
                    if (CusVarGroup.ListCusGroup[i].CusType == 0)
                    {
                        result = string.Format(Resource1.RowCustomTypeEmpty, i + 1);
                        return result;
                    }
                    //检测重复
                    int nIndex = CusVarGroup.ListCusGroup.FindIndex(i + 1, p => p.Name.Equals(CusVarGroup.ListCusGroup[i].Name));
                    if (nIndex != -1)
                    {
                        result = string.Format(ResourceN.SameLineInfo, colCustomVarName.HeaderText, i + 1, nIndex + 1);
                        return result;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            // Also returned after a caught exception, in which case the result is the message set
            // before the failure, or empty if none was set.
            return result;
        }
    }
}
