/*
 * Edits the list of TempFollowSpecifyInfo rows owned by one AdapterTempFollowItem through a grid
 * in virtual mode, so the grid stores no values of its own. CellValueNeeded reads each cell from
 * the item's list and CellValuePushed writes edited text back into it. The host calls SetCurrInfo
 * to choose the node and item; until then the list getter hands out a fresh empty list, so
 * handlers return early or change nothing lasting. After each insert, delete, paste or clear, the
 * grid's RowCount is set again from the list. User changes raise ValueChangedEvent, except while
 * _isLoading is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using CommonCtrl;
using CommonCtrl.NwCtrlEx;
using Common;
using Common.Resource;

namespace Steps
{
    public partial class TempFollowSpecifyInfoWnd :Form
    {
        /// <summary>
        /// Raised after a committed cell edit (outside loading), an accepted dialog edit, an
        /// insert, delete, paste, or a clear of a non-empty list; every call site checks it for
        /// null first.
        /// </summary>
        public Action ValueChangedEvent;
        /// <summary>
        /// Set from the constructor until Load, and during SetCurrInfo, so CellValueChanged raised
        /// while rows are being built does not report a user change.
        /// </summary>
        bool _isLoading;
        /// <summary>
        /// Used only to build the list of writable elements for the extra-action dialog, so it has
        /// to be assigned before a double-click on that column; otherwise the exception is logged
        /// and no dialog opens.
        /// </summary>
        private AdapterInfo    _allPlc;
        public AdapterInfo AllPlc
        {
            get { return _allPlc; }
            set { _allPlc = value; }
        }

        /// <summary>
        /// Set by SetCurrInfo; its Plc supplies the protocol type used to parse function codes and
        /// to build new rows.
        /// </summary>
        private PlcNodeEx   _currNode;
        public PlcNodeEx CurrNode
        {
            get { return _currNode; }
            set { _currNode = value; }
        }
        /// <summary>
        /// Null whenever no node is set; inserts and function-code edits read its ProtoType, so
        /// they are logged as failures without a node.
        /// </summary>
        private AdapterPlc _currPlc
        {
            get 
            {
                if (_currNode == null)
                    return null; 
                return _currNode.Plc; 
            }
        }
        /// <summary>
        /// Defaults to true. Load reads it to lock the columns, the two dialogs receive it, and the
        /// context menu is cancelled when it is false.
        /// </summary>
        private bool _enableEdit = true;
        public bool EnableEdit
        {
            get { return _enableEdit; }
            set { _enableEdit = value; }
        }
        private AdapterTempFollow _currTempFollow
        {
            get 
            {
                if (_currPlc == null)
                    return null;
                return _currPlc.TempFollow;
            }
        }
        /// <summary>
        /// The item whose list is shown; when null, GetListTempFollowSpecifyInfo returns an empty
        /// throwaway list and most handlers exit early.
        /// </summary>
        private AdapterTempFollowItem _currTempFollowItem;
        /// <summary>
        /// Copy buffer holding clones, so edits made to the source rows after copying do not change
        /// what gets pasted. Copy replaces it, and Clear empties it. While it is empty, both paste
        /// items are disabled.
        /// </summary>
        List<TempFollowSpecifyInfo> _listCopySpcTempFollow=new List<TempFollowSpecifyInfo>();
        /// <summary>
        /// _isLoading is raised before InitializeComponent so value changes during setup are
        /// ignored. RefreshLanguage then replaces the designer header texts. Init fills the
        /// function-code combo while _currNode is still null, so it gets the default write list
        /// until SetFunType is called again.
        /// </summary>
        public TempFollowSpecifyInfoWnd()
        {
            _isLoading = true;
            InitializeComponent();
            RefreshLanguage();
            Init();
        }
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender">控件句柄</param>
        /// <param name="e">参数</param>
        private void TempFollowSpecifyInfoWnd_Load(object sender, EventArgs e)
        {
            // The columns are locked first and the flag is cleared after, so from here on edits
            // raise ValueChangedEvent.
            SetDataGridViewEnabled(_enableEdit);
            _isLoading = false;
        }
        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        /// <param name="sender">控件句柄</param>
        /// <param name="e">参数</param>
        public void TempFollowSpecifyInfoWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        /// <summary>
        /// Swaps header and menu texts for resource strings; the "#" index header and the empty
        /// fill header keep their designer values.
        /// </summary>
        private void RefreshLanguage()
        {
            colFunType.HeaderText = Common.Resource.Resource.FunType;
            colRegAddr.HeaderText = Common.Resource.Resource.RegisterAdrress;
            colRegBitAddr.HeaderText = Common.Resource.Resource.RegBitAddr;
            colWriteRegCount .HeaderText = Common.Resource.Resource.WriteRegCount;
            colFactor.HeaderText = Common.Resource.Resource.ChangeRatio;
            colOffset.HeaderText = Common.Resource.Resource.ChangeOffset;
            colDataInsertFormat.HeaderText = Common.Resource.Resource.DataInsertFormat;
            colExtraOperation.HeaderText = Common.Resource.Resource.ExtraOperation;
            //右键菜单
            MenuItemInsertDown.Text = Common.Resource.Resource.InsertDown;
            MenuItemInsertUp.Text = Common.Resource.Resource.InsertUp;
            MenuItemDelete .Text = Common.Resource.Resource.delete;
            MenuItemCopy .Text = Common.Resource.Resource.copy;
            MenuItemPaste .Text = Common.Resource.Resource.paste;
            MenuItemNextLine.Text = Common.Resource.Resource.PasteNextLine;
            MenuItemClear .Text = Common.Resource.Resource.Clear;
        }
        private void Init()
        {
            try
            {
                SetFunType();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 加载协议功能码内容
        /// </summary>
        public void SetFunType()
        {
            try
            {
                // With no PLC, the default Modbus TCP write codes are offered; otherwise the codes
                // come from the PLC's protocol type.
                List<AdapterEnum.FunTypes> listType = new List<AdapterEnum.FunTypes>();
                if (_currPlc == null)
                {
                    listType = AdapterEnum.DefaultModbusTcpWriteFunTypes.ToList();
                }
                else
                {
                    listType=AdapterEnum.GetAllFunTypes(_currPlc.ProtoType, false);
                }
                var count=listType.Count;
                // Clearing first keeps repeated calls from stacking duplicates. Item 0 is an empty
                // string, so a row can show a blank function code. Each later item is the TipText
                // of one type, in list order.
                colFunType.Items.Clear();
                colFunType.Items.Add(string.Empty);
                for (int index = 0; index < count; index++)
                {
                    // CellValueNeeded shows FunType through the same TipText, so a row's code must
                    // be among these items; a value that is not among them raises DataError, which
                    // is swallowed.
                    colFunType.Items.Add(AdapterEnum.TipText(listType[index]));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 鼠标单击点被激活时，设置为当前值
        /// </summary>
        /// <param name="nodeItem">PLC节点</param>
        /// <param name="tempFollowItem">温度跟随项</param>
        public void SetCurrInfo(PlcNodeEx nodeItem, AdapterTempFollowItem tempFollowItem)
        {
            try
            {
                // Raised so the RowCount changes below are not reported as user edits; it is
                // cleared again only on the success path.
                _isLoading = true;
                 _currNode = nodeItem;
                _currTempFollowItem = tempFollowItem;
                // Dropping to zero before setting the new count discards every existing row, so
                // all cells are queried again even when the new item has the same row count as the
                // old one.
                dataGridViewSpecifyProtoInfo.RowCount = 0;
                dataGridViewSpecifyProtoInfo.RowCount = GetRowCount();
                _isLoading = false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 双击单元格事件
        /// </summary>
        /// <param name="sender">控件句柄</param>
        /// <param name="e">参数</param>
        private void dataGridViewSpecifyProtoInfo_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                //是否无效
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                // Only the two read-only text columns open dialogs; other columns are edited in
                // place.
                if (e.ColumnIndex != colDataInsertFormat.Index 
                    && e.ColumnIndex != colExtraOperation.Index)
                {
                    return;
                }
                if (_currTempFollowItem == null)
                {
                    return;
                }
                List<TempFollowSpecifyInfo> listSpcTempFollow=GetListTempFollowSpecifyInfo();
                int count = listSpcTempFollow.Count;
                // Guards against a row index beyond the list, for example when the grid's count is
                // stale.
                if (e.RowIndex >= count)
                {
                    return;
                }
                TempFollowSpecifyInfo spcTempFollowItem = listSpcTempFollow[e.RowIndex];
                if (e.ColumnIndex == colDataInsertFormat.Index)
                {
                    InsertDataFormatWnd fm = new InsertDataFormatWnd();
                    fm.EnableEdit = _enableEdit;
                    // The dialog edits a clone, so Cancel leaves the row untouched. On OK the
                    // dialog's format is stored even when nothing changed, but the cell is redrawn
                    // and the change reported only when IsChanged is true.
                    fm.InsertFormat =spcTempFollowItem.InsertFormat.Clone();
                    if (fm.ShowDialog() == DialogResult.OK)
                    {
                        spcTempFollowItem.InsertFormat = fm.InsertFormat;
                        if (fm.IsChanged)
                        {
                            dataGridViewSpecifyProtoInfo.InvalidateCell(e.ColumnIndex, e.RowIndex);
                            if (ValueChangedEvent != null) 
                                ValueChangedEvent();
                        }
                    }
                }
                else if(e.ColumnIndex == colExtraOperation.Index)
                {
                    // The dialog gets the current PLC's writable elements from _allPlc together
                    // with the row's action list. On OK the returned list replaces the row's list,
                    // and a change is reported without checking whether anything differs.
                    ExtraActionWnd fm = new ExtraActionWnd(_allPlc.GetListWriteElement(_currPlc, true),
                        spcTempFollowItem.ListExtraAction);
                    fm.EnableEdit = _enableEdit;
                    if (fm.ShowDialog() == DialogResult.OK)
                    {
                        spcTempFollowItem.ListExtraAction = fm.ListAction;
                        dataGridViewSpecifyProtoInfo.InvalidateCell(e.ColumnIndex, e.RowIndex);
                        if (ValueChangedEvent != null) 
                            ValueChangedEvent();
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Maps each column to one property of the row at e.RowIndex; the fill column and rows past
        /// the list end leave e.Value unset.
        /// </summary>
        private void dataGridViewSpecifyProtoInfo_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                //是否无效
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex == colFill.Index)
                {
                    return;
                }
                if (_currTempFollowItem == null)
                {
                    return;
                }
                List<TempFollowSpecifyInfo> listSpcTempFollow = GetListTempFollowSpecifyInfo();
                int count = listSpcTempFollow.Count;
                if (e.RowIndex >= count)
                {
                    return;
                }
                TempFollowSpecifyInfo spcTempFollowItem = listSpcTempFollow[e.RowIndex];
                if (e.ColumnIndex == colIndex.Index)
                {
                    // Shown as 1-based, so list row 0 displays "1".
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else if (e.ColumnIndex == colFunType.Index)
                {
                    // Shown as TipText so the value matches an item added by SetFunType.
                    e.Value = AdapterEnum.TipText(spcTempFollowItem.FunType);
                }
                else if (e.ColumnIndex == colRegAddr.Index)
                {
                    e.Value = spcTempFollowItem.RegAddr;
                }
                else if (e.ColumnIndex == colRegBitAddr.Index)
                {
                    e.Value = spcTempFollowItem.RegBitAddr;
                }
                else if (e.ColumnIndex == colWriteRegCount.Index)
                {
                    e.Value = spcTempFollowItem.WriteRegLen;
                }
                else if (e.ColumnIndex == colFactor.Index)
                {
                    e.Value = spcTempFollowItem.Factor;
                }
                else if (e.ColumnIndex == colOffset.Index)
                {
                    e.Value = spcTempFollowItem.Offset;
                }
                else if (e.ColumnIndex == colDataInsertFormat.Index)
                {
                    // Both display columns are rendered as text and change only through the
                    // dialogs opened on double-click.
                    e.Value = spcTempFollowItem.InsertFormat.ToString();
                }
                else if (e.ColumnIndex == colExtraOperation.Index)
                {
                    e.Value = spcTempFollowItem.GetExtraActionStr();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Commits an edited cell back to the row. A null value becomes an empty string, and the
        /// register, bit address, count, factor and offset are stored as the raw text.
        /// </summary>
        private void dataGridViewSpecifyProtoInfo_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                //是否无效
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                // The index column is computed and the fill column has no data, so edits to them
                // are dropped. The format and extra-action columns match no branch below, so they
                // are dropped as well.
                if (e.ColumnIndex == colIndex.Index || e.ColumnIndex == colFill.Index)
                {
                    return;
                }
                if (_currTempFollowItem == null)
                {
                    return;
                }
                List<TempFollowSpecifyInfo> listSpcTempFollow = GetListTempFollowSpecifyInfo();
                int count = listSpcTempFollow.Count;
                if (e.RowIndex >= count)
                {
                    return;
                }
                string strValue = string.Empty;
                if (e.Value != null)
                {
                    strValue = e.Value.ToString();
                }
                TempFollowSpecifyInfo spcTempFollowItem = listSpcTempFollow[e.RowIndex];
                if (e.ColumnIndex == colFunType.Index)
                {
                    // The chosen TipText is turned back into a type using the current PLC's
                    // protocol type. Without a node this throws, the error is logged, and the row
                    // keeps its old code.
                    spcTempFollowItem.FunType = AdapterEnum.GetFunTypesFromTipText(strValue, _currPlc.ProtoType);
                }
                else if (e.ColumnIndex == colRegAddr.Index)
                {
                    spcTempFollowItem.RegAddr= strValue;
                }
                else if (e.ColumnIndex == colRegBitAddr.Index)
                {
                    spcTempFollowItem.RegBitAddr= strValue;
                }
                else if (e.ColumnIndex == colWriteRegCount.Index)
                {
                    spcTempFollowItem.WriteRegLen = strValue;
                }
                else if (e.ColumnIndex == colFactor.Index)
                {
                    spcTempFollowItem.Factor = strValue;
                }
                else if (e.ColumnIndex == colOffset.Index)
                {
                    spcTempFollowItem.Offset = strValue;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Only reports the change to the host; the value itself has already been stored by
        /// CellValuePushed.
        /// </summary>
        private void dataGridViewSpecifyProtoInfo_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (_isLoading)
                {
                    return;
                }
                //将是否改变设置成true
                if (ValueChangedEvent != null) 
                    ValueChangedEvent();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        private void dataGridViewSpecifyProtoInfo_Validating(object sender, CancelEventArgs e)
        {
        }

        private void dataGridViewSpecifyProtoInfo_Scroll(object sender, ScrollEventArgs e)
        {
        }

        private void dataGridViewSpecifyProtoInfo_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            //设置DataError事件是为了不弹出错误框
        }
        /// <summary>
        /// 右键打开事件
        /// </summary>
        /// <param name="sender">控件句柄</param>
        /// <param name="e">参数</param>
        private void MenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //判断显示
            try
            {
                // With editing off or no item selected, the menu does not open at all.
                if (_enableEdit == false || _currTempFollowItem == null)
                {
                    e.Cancel = true;
                    return;
                }
                // Converts the cursor to grid coordinates. With a header height of 30, a
                // right-click at Y = 12 falls on the header and the menu is suppressed.
                if (dataGridViewSpecifyProtoInfo.PointToClient(Control.MousePosition).Y <
                    dataGridViewSpecifyProtoInfo.ColumnHeadersHeight)
                {
                    e.Cancel = true;
                    return;
                }

                //是否删除 清除可用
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

                //粘贴可用
                if (_listCopySpcTempFollow == null || _listCopySpcTempFollow.Count <= 0)
                {
                    MenuItemPaste.Enabled = false;
                    MenuItemNextLine.Enabled = false;
                }
                else
                {
                    // Paste-in-place also depends on the grid state, judged by
                    // Rs485Edit.GetPasteEnabled. Paste-at-next-line needs only a non-empty buffer.
                    MenuItemPaste.Enabled = Rs485Edit.GetPasteEnabled(dataGridViewSpecifyProtoInfo);
                    MenuItemNextLine.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 向下插入
        /// </summary>
        /// <param name="sender">控件句柄</param>
        /// <param name="e">参数</param>
        private void MenuItemInsertDown_Click(object sender, EventArgs e)
        {
            try
            {
                // Inserts a new row after the current one. In a 5-row list with row 2 current, the
                // row goes in at 3 and becomes current. With no current cell in a non-empty list,
                // it goes in at 1. In an empty list it goes in at 0.
                int currRow = 0;
                if (dataGridViewSpecifyProtoInfo != null && dataGridViewSpecifyProtoInfo.CurrentCell != null)
                {
                    currRow = dataGridViewSpecifyProtoInfo.CurrentCell.RowIndex;
                }
                List<TempFollowSpecifyInfo> listSpcTempFollow = GetListTempFollowSpecifyInfo();
                if (listSpcTempFollow.Count == 0)
                {
                    currRow = 0;
                }
                else
                {
                    currRow++;
                }
                // A new row is built for the current PLC's protocol type, so this fails and is
                // logged when no node is set.
                listSpcTempFollow.Insert(currRow, new TempFollowSpecifyInfo(_currPlc.ProtoType, false));
                dataGridViewSpecifyProtoInfo.RowCount = GetRowCount();
                dataGridViewSpecifyProtoInfo.CurrentCell = dataGridViewSpecifyProtoInfo.Rows[currRow].Cells[0];
                //设置是否改变成功
                if (ValueChangedEvent != null) 
                    ValueChangedEvent();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 向上插入
        /// </summary>
        /// <param name="sender">控件句柄</param>
        /// <param name="e">参数</param>
        private void MenuItemInsertUp_Click(object sender, EventArgs e)
        {
            try
            {
                // Inserts at the current row's index, pushing that row down. With row 2 current,
                // the new row takes index 2 and the old row moves to 3. With no current cell, the
                // new row goes in at index 0.
                int currRow = 0;
                if (dataGridViewSpecifyProtoInfo != null && dataGridViewSpecifyProtoInfo.CurrentCell != null)
                {
                    currRow = dataGridViewSpecifyProtoInfo.CurrentCell.RowIndex;
                }
                List<TempFollowSpecifyInfo> listSpcTempFollow = GetListTempFollowSpecifyInfo();
                if (listSpcTempFollow.Count >= currRow)
                {
                    listSpcTempFollow.Insert(currRow, new TempFollowSpecifyInfo(_currPlc.ProtoType, false));
                    dataGridViewSpecifyProtoInfo.RowCount = GetRowCount();
                    dataGridViewSpecifyProtoInfo.CurrentCell = dataGridViewSpecifyProtoInfo.Rows[currRow].Cells[0];
                    //设置是否改变成功
                    if (ValueChangedEvent != null) 
                        ValueChangedEvent();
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
        /// <param name="sender">控件句柄</param>
        /// <param name="e">参数</param>
        private void MenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                List<TempFollowSpecifyInfo> listSpcTempFollow = GetListTempFollowSpecifyInfo();
                if (listSpcTempFollow.Count <= 0)
                {
                    return;
                }
                // Nothing is removed unless the user confirms with Yes.
                if (MessageBox.Show(Common.Resource.Resource.makeSureDelete, Common.Resource.Resource.ask,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                // Each key is a row index used to remove from both the list and the grid, so the
                // indexes stay valid only if later keys are not shifted by earlier removals; that
                // ordering comes from GetSelectRow. RowCount is then set again from the list.
                var listCommInfo = NetCommWnd.GetSelectRow(dataGridViewSpecifyProtoInfo, false);
                foreach (var info in listCommInfo)
                {
                    listSpcTempFollow.RemoveAt(info.Key);
                    dataGridViewSpecifyProtoInfo.Rows.RemoveAt(info.Key);
                }
                dataGridViewSpecifyProtoInfo.RowCount = GetRowCount();
                if (listCommInfo.Count > 0)
                {
                    if (ValueChangedEvent != null)
                        ValueChangedEvent();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="sender">控件句柄</param>
        /// <param name="e">参数</param>
        private void MenuItemCopy_Click(object sender, EventArgs e)
        {
            try
            {
                List<TempFollowSpecifyInfo> listSpcTempFollow = GetListTempFollowSpecifyInfo();
                if (listSpcTempFollow.Count <= 0)
                {
                    return;
                }
                // Collects the selected row indices and clones those rows into a new buffer in key
                // order, replacing any earlier copy. An empty selection leaves the old buffer in
                // place.
                var selectrows = NetCommWnd.GetSelectRow(dataGridViewSpecifyProtoInfo, true).Keys.ToList();
                if (selectrows.Count <= 0)
                {
                    return;
                }
                _listCopySpcTempFollow = new List<TempFollowSpecifyInfo>();
                foreach (var row in selectrows)
                {
                    _listCopySpcTempFollow.Add(listSpcTempFollow[row].Clone());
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
        /// <param name="dataGridView">表格控件</param>
        /// <param name="bCurrent">是否从当前行开始粘贴</param>
        public void PasteTempFollowSpecifyInfo(DataGridView dataGridView,bool bCurrent = true)
        {
            try
            {
                // The selection is read before anything changes. Paste-in-place starts at the
                // first selected index, next-line paste at the last selected index plus one, and
                // with no selection at row 0.
                var oldSelectrows = NetCommWnd.GetSelectRow(dataGridView, true).Keys.ToList();
                if (_listCopySpcTempFollow == null || _listCopySpcTempFollow.Count <= 0)
                {
                    return;
                }
                List<TempFollowSpecifyInfo> listSpcTempFollow = GetListTempFollowSpecifyInfo();
                //粘贴开始行
                int rowStart = 0;
                if (oldSelectrows.Count > 0)
                {
                    if (bCurrent)
                    {
                        rowStart = oldSelectrows.First();
                    }
                    else
                    {
                        rowStart = oldSelectrows.Last() + 1;
                    }
                }
                //粘贴数量
                int rowCount = _listCopySpcTempFollow.Count;
                //粘贴结束行
                int rowEnd = rowStart + rowCount - 1;

                int tagRow = rowStart;
                int copyRow = 0;
                while (tagRow <= rowEnd)
                {
                    if (listSpcTempFollow.Count > tagRow)
                    {
                        // Existing rows are replaced rather than shifted. Each paste stores new
                        // clones, so pasting twice never leaves two rows sharing one object.
                        listSpcTempFollow[tagRow] = _listCopySpcTempFollow[copyRow].Clone();
                    }
                    else
                    {
                        listSpcTempFollow.Add(_listCopySpcTempFollow[copyRow].Clone());
                    }
                    tagRow++;
                    copyRow++;
                }
                // RowCount is grown first so that rowEnd is a valid grid row before it is made
                // current and selected.
                dataGridView.RowCount = GetRowCount();

                //设置默认选择为粘贴的最后一行
                dataGridView.CurrentCell = dataGridView.Rows[rowEnd].Cells[0];
                //设置是否改变成功
                for (var row = rowStart; row <= rowEnd; row++)
                {
                    dataGridView.Rows[row].Selected = true;
                }
                if (ValueChangedEvent != null) 
                    ValueChangedEvent();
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
                // Pastes starting at the first selected row.
                PasteTempFollowSpecifyInfo(dataGridViewSpecifyProtoInfo);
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
                // Pastes starting below the last selected row.
                PasteTempFollowSpecifyInfo(dataGridViewSpecifyProtoInfo, false);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 清除
        /// </summary>
        /// <param name="sender">控件句柄</param>
        /// <param name="e">参数</param>
        private void MenuItemClear_Click(object sender, EventArgs e)
        {
            try
            {
                // This is the item's own list, not a copy, so clearing it empties the item's data.
                // The change is reported only when the list had rows. The copy buffer is emptied
                // either way, which disables paste until the next Copy.
                List<TempFollowSpecifyInfo> listCopyPlcTagRang = GetListTempFollowSpecifyInfo();
                if (listCopyPlcTagRang.Count > 0)
                {
                    //设置是否改变成功
                    if (ValueChangedEvent != null) 
                        ValueChangedEvent();
                }
                listCopyPlcTagRang.Clear();
                _listCopySpcTempFollow.Clear();

                dataGridViewSpecifyProtoInfo.RowCount = 0;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 获取行数
        /// </summary>
        private int GetRowCount()
        {
            // The null check covers an item whose list property is null; with no item, the count
            // is 0.
            List<TempFollowSpecifyInfo> listSpcTempFollow = GetListTempFollowSpecifyInfo();
            if (listSpcTempFollow != null)
            { return listSpcTempFollow.Count; }
            return 0;
        }
        /// <summary>
        /// Returns the item's own list, so inserts, removals and assignments through it change the
        /// item directly. With no item, a new empty list comes back on each call and any change
        /// made to it is lost.
        /// </summary>
        private List<TempFollowSpecifyInfo> GetListTempFollowSpecifyInfo()
        {
            try
            {
                List<TempFollowSpecifyInfo> listSpcTempFollow = new List<TempFollowSpecifyInfo>();
                if (_currTempFollowItem != null)
                {
                    listSpcTempFollow = _currTempFollowItem.ListTempFollowSpecifyInfo;
                }
                return listSpcTempFollow;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return new List<TempFollowSpecifyInfo>();
            }
        }
        /// <summary>
        /// The function code, register, bit address, write count, factor and offset columns are
        /// locked. This runs once from
        /// Load, so an EnableEdit change made after Load reaches the dialogs and the context menu
        /// but not these columns.
        /// </summary>
        private void SetDataGridViewEnabled(bool bEnabled)
        {
            try
            {
                // The index, format, extra-operation and fill columns are read-only from the
                // designer; the two dialogs get the edit flag on their own.
                colFunType.ReadOnly = !bEnabled;
                colRegAddr.ReadOnly = !bEnabled;
                colRegBitAddr.ReadOnly = !bEnabled;
                colWriteRegCount.ReadOnly = !bEnabled;
                colFactor.ReadOnly = !bEnabled;
                colOffset.ReadOnly = !bEnabled;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 重置值，用于加载
        /// </summary>
        public void ResetCtrolValue()
        {
            // Empties only the grid. The current item and its list stay as they are, and the next
            // SetCurrInfo rebuilds the rows.
            dataGridViewSpecifyProtoInfo.RowCount = 0;
        }
        /// <summary>
        /// 结束编辑
        /// </summary>
        public void EndEdit()
        {
            // Commits a cell still being edited, so its value reaches the list through
            // CellValuePushed before the host reads that list.
            dataGridViewSpecifyProtoInfo.EndEdit();
        }
        /// <summary>
        /// 刷新表格
        /// </summary>
        public void RefreshDataGridViewCellAction()
        {
            // Repainting makes the grid call CellValueNeeded again for visible cells, so changes
            // made to the list outside this form become visible.
            dataGridViewSpecifyProtoInfo.Invalidate();
        }
    }
}
