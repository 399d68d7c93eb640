/*
 * Edits a list of RS-485 request/response messages, each carrying its own list of byte-increment
 * rules, together with packet-level settings, and loads and saves them as XML through XmlDBC. Both
 * grids run in virtual mode. The message grid reads and writes BinDbcView.ListRs485BinMsgView. The
 * increment grid reads and writes the ListDataAdd of whichever message Rs485BinMsgViewEdit points
 * to, and click, insert, delete and paste keep that field in step. Edits set _isChanged and, apart
 * from check-state changes, mark the file dirty through FileChanged, which adds an asterisk to the
 * title; _isLoading suppresses this while controls are filled from a DBC. Saving and btnOk_Click
 * both go through CtrolToDbc, which validates every message before copying grid and panel values
 * into a DBC.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommonCtrl;
using Common;
using Common.Resource;
using CommonCtrl.NwCtrlEx;

namespace Steps
{
    public partial class Rs485BinDataEdit : Form
    {      

        #region 局部变量
        /// <summary>
        /// 文件是否改动
        /// </summary>
        private bool _isFileChanged;

        /// <summary>
        /// Set by every edit, including check-state changes that leave _isFileChanged alone, and
        /// exposed as IsChanged; nothing in this class sets it back to false.
        /// </summary>
        private bool _isChanged;

        /// <summary>
        /// 是否正在加载
        /// </summary>
        private bool _isLoading;

        /// <summary>
        /// 限制当前界面是否可编辑
        /// </summary>
        private bool _enableEdit = true;

        /// <summary>
        /// 数据显示模式
        /// </summary>
        private BinDataWnd.ShowMode _binDataShowMode;

        /// <summary>
        /// 数据实例化对象
        /// </summary>
        private DbcView BinDbcView = new DbcView();

        /// <summary>
        /// 当前用到的数据显示
        /// </summary>
        private Rs485BinMsgView Rs485BinMsgViewEdit = new Rs485BinMsgView(false);

        /// <summary>
        /// 报文复制的数据
        /// </summary>
        private Dictionary<bool, List<Rs485BinMsgView>> dicCopyRs485BinMsg = new Dictionary<bool, List<Rs485BinMsgView>>();

        /// <summary>
        /// 数据增加复制的数据
        /// </summary>
        private Dictionary<bool, List<DataAddView>> dicCopyDataAdd = new Dictionary<bool, List<DataAddView>>();

        /// <summary>
        /// 界面显示数据
        /// </summary>
        private DBC _binDbc;

        /// <summary>
        /// Path of the XML file the form is bound to. RefreshPackCtrol copies it from a DBC's
        /// DBCFilePath, the save dialog overwrites it, and an empty or whitespace value makes
        /// OnDbcSave ask for a file. It is also shown in the title.
        /// </summary>
        private string _Path = string.Empty;
        #endregion

        #region 属性
        /// <summary>
        /// Reports whether content or check states changed since construction; btnNew_Click and
        /// btnOpen_Click also set it to true.
        /// </summary>
        public bool IsChanged
        {
            get { return _isChanged; }
            set { _isChanged = value; }
        }

        /// <summary>
        /// Read by EnableEditManage during Load to lock the panels and grids, and again at the
        /// start of most menu handlers, so a value set after Load still blocks those menu actions
        /// but leaves the controls editable.
        /// </summary>
        public bool EnableEdit
        {
            get { return _enableEdit; }
            set { _enableEdit = value; }
        }

        /// <summary>
        /// Set by the constructor before Init runs. Open and CtrlBinData make Init reload the file
        /// and mark the passed messages as selected, Redisplay and CtrlRedisplay hide the check
        /// column, and CtrlBinData limits btnOk_Click to ten messages.
        /// </summary>
        public BinDataWnd.ShowMode BinDataShowMode
        {
            get { return _binDataShowMode; }
            set { _binDataShowMode = value; }
        }

        /// <summary>
        /// Result of btnOk_Click, rebuilt each time it runs; it stays assigned, possibly already
        /// filled, even when btnOk_Click then returns false.
        /// </summary>
        public DBC BinDbc
        {
            get { return _binDbc; }
            set { _binDbc = value; }
        }
        #endregion

        #region 界面显示
        /// <summary>
        /// 构造函数
        /// </summary>
        public Rs485BinDataEdit(DBC dbc, BinDataWnd.ShowMode Showmode)
        {
            // _isLoading stays true through the whole setup, so TextChanged and CellValueChanged
            // events raised while controls are being filled do not mark the file as changed.
            _isLoading = true;
            InitializeComponent();
            // Combo items must exist before RefreshPackCtrol assigns SelectedIndex values; with no
            // items those indexes would be out of range.
            InitComBox();

            // The show mode is stored before Init because Init decides from it whether to reload
            // the file and apply the selection.
            BinDataShowMode = Showmode;
            // Fills the top panel from the passed DBC first. Setting the cycle combo raises
            // comboBoxCycleType_SelectedIndexChanged, which switches column visibility. In Open
            // and CtrlBinData modes Init may call this again with the DBC loaded from disk, so the
            // disk values win.
            RefreshPackCtrol(dbc);
            RefreshLanguage();

            VisibleManage();
            // Init reads the show mode and, for file-backed modes, the path stored in the passed
            // DBC.
            this.Init(dbc);

            _isLoading = false;
        }

        /// <summary>
        /// 界面控件的显示状态
        /// </summary>
        private void VisibleManage()
        {
            // In redisplay modes the selection check box is hidden; the Select flags still exist
            // on each message view.
            if (BinDataShowMode == BinDataWnd.ShowMode.Redisplay || BinDataShowMode == BinDataWnd.ShowMode.CtrlRedisplay)
            {
                colCheck.Visible = false;
            }
        }

        /// <summary>
        /// 界面显示
        /// </summary>
        private void Rs485BinDataEdit_Load(object sender, EventArgs e)
        {
            // Runs on Load, after the constructor, so that the ParentForm lookup in RefreshTitle
            // can find a host form if one has been set by then.
            RefreshTitle();
            EnableEditManage();
        }

        /// <summary>
        /// 关闭界面前检测文件是否保存
        /// </summary>
        public void Rs485BinDataEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // CheckDbcSave returns false only when the user chose to save and the save did not
            // complete, so closing is cancelled and the unsaved edits are kept.
            if (!this.CheckDbcSave())
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 界面权限管理
        /// </summary>
        private void EnableEditManage()
        {
            // The panels and both grids are locked here. The menus rely on the _enableEdit checks
            // in their handlers.
            if (!_enableEdit)
            {//禁用所有界面
                Rs485Edit.EnableControl(panelTop);
                Rs485Edit.EnableControl(panel1);
                // ReadOnly blocks cell editing. The increment grid's CellValuePushed also returns
                // early when editing is disabled.
                this.dataGridViewMsg.ReadOnly = true;
                this.dataGridViewAutoAdd.ReadOnly = true;
            }


        }

        /// <summary>
        /// 界面初始化
        /// </summary>
        /// <param name="dbc"></param>
        public void Init(DBC dbc)
        {
            try
            {
                // Other modes show the passed DBC as it is; file-backed modes may replace it with
                // the copy on disk.
                DBC dbcShow = dbc;

                if (BinDataShowMode == BinDataWnd.ShowMode.Open || BinDataShowMode == BinDataWnd.ShowMode.CtrlBinData)
                {
                    // If the file does not exist, the passed DBC itself is displayed.
                    if (File.Exists(dbc.DBCFilePath))
                    {
                        dbcShow = XmlDBC.LoadFile(dbc.DBCFilePath);
                        // A load that returns null falls back to an empty DBC so the grids still
                        // initialise, and the top panel is then reset from that empty DBC.
                        if (dbcShow == null) dbcShow = new DBC();
                        RefreshPackCtrol(dbcShow);
                    }
                }

                InitDataGridView(dbcShow);
                if (BinDataShowMode == BinDataWnd.ShowMode.Open || BinDataShowMode == BinDataWnd.ShowMode.CtrlBinData)
                {// 开放的界面数据
                    // Selection is applied from the passed DBC, not the loaded one, so messages of
                    // the passed DBC that equal an entry in the displayed list become checked.
                    InitSelectDBC(dbc);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 选择的数据筛选
        /// </summary>
        private void InitSelectDBC(DBC dbcSelect)
        {
            try
            {
                foreach (DBCMessage msg in dbcSelect.messages)
                {
                    // Matching uses the message view's Equals against the DBCMessage. Messages
                    // with no match are skipped silently, and flags are only ever set to true
                    // here.
                    int index = BinDbcView.ListRs485BinMsgView.FindIndex(p => p.Equals(msg));
                    if (index != -1)
                    {
                        BinDbcView.ListRs485BinMsgView[index].Select = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        public void InitDataGridView(DBC dbc)
        {
            try
            {
                // Replaces the whole message list; the old list and any edits in it are dropped.
                BinDbcView.ListRs485BinMsgView = BinDbcView.GetRs485BinMsgView(dbc);
                dataGridViewMsg.RowCount = BinDbcView.ListRs485BinMsgView.Count;

                // Reset first, so that an empty list or a current row past the end leaves the
                // increment grid bound to an empty view instead of a message from the old list.
                Rs485BinMsgViewEdit = new Rs485BinMsgView(false);
                if (BinDbcView.ListRs485BinMsgView.Count > 0)
                {
                    // Keeps the message at the grid's current row if it still exists, and
                    // otherwise uses the first message when there is no current cell. Example:
                    // current row 4 with a new list of 3 leaves the empty view in place.
                    if (dataGridViewMsg.CurrentCell != null)
                    {
                        int rowIndex = dataGridViewMsg.CurrentCell.RowIndex;
                        if (BinDbcView.ListRs485BinMsgView.Count > rowIndex)
                        {
                            Rs485BinMsgViewEdit = BinDbcView.ListRs485BinMsgView[rowIndex];
                        }
                    }
                    else
                    {
                        Rs485BinMsgViewEdit = BinDbcView.ListRs485BinMsgView[0];
                    }
                }

                // Rebuilds both virtual grids so they request values for the new lists.
                RefreshDataGridView();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 界面显示的译文
        /// </summary>
        private void InitComBox()
        {
            // Item order matters. CtrolToDbc casts each combo's SelectedIndex to an enum and
            // RefreshPackCtrol casts the enum back, so indexes 0 and 1 must line up with
            // DBC.CycleType and DBC.SendMode.
            comboBoxCycleType.Items.Clear();
            comboBoxCycleType.Items.Add(Resource.FrameLoop);
            comboBoxCycleType.Items.Add(Resource.PacketLoop);

            this.colSendType.Items.Clear();
            this.colSendType.Items.Add(Resource.ManySend);
            this.colSendType.Items.Add(Resource.CycleSend);

            comboBoxPackSendType.Items.Clear();
            comboBoxPackSendType.Items.Add(Resource.ManySend);
            comboBoxPackSendType.Items.Add(Resource.CycleSend);

            colOrder.Items.Clear();
            // These two names are the byte-order choices offered in the increment grid.
            colOrder.Items.Add("Motorola");
            colOrder.Items.Add("Intel");

            colAdd.Items.Clear();
            colAdd.Items.Add(Resource.yes);
            colAdd.Items.Add(Resource.no);

            // Default length list of 1 to 8. While a cell is edited,
            // dataGridViewAutoAdd_EditingControlShowing refills the editing combo to fit the
            // request data of that message.
            colAddLen.Items.Clear();
            for (int i = 0; i < 8; i++)
            {
                colAddLen.Items.Add((i + 1).ToString());
            }
        }

        /// <summary>
        /// 翻译
        /// </summary>
        private void RefreshLanguage()
        {
            // Header and label texts are taken from resources at run time and replace the designer
            // texts.
            this.colIndex.HeaderText = Resource.index;
            this.colCheck.HeaderText = Resource.select;
            this.colMsgName.HeaderText = Resource.Name;
           
            this.colReqData.HeaderText = Resource.RequestFrameData;
            this.colResHead.HeaderText = Resource.ResponseHeader;
            this.colResTail.HeaderText = Resource.ResponseEndOfFrame;
            this.colResLen.HeaderText = Resource.ResponseFrameLen;
            this.colSendNum.HeaderText = Resource.TheNumberOfTransmissions;
            this.colInterval.HeaderText = Resource.Interval + "(ms)";

            this.colSendType.HeaderText = Resource.sendType;

            this.colAddIndex.HeaderText = Resource.index;
            this.colAdd.HeaderText = Resource.DataIncrement;
            this.colOrder.HeaderText = Resource.Order;           
            this.colAddStart.HeaderText = Resource.StartByte;
            this.colAddLen.HeaderText = Resource.ByteLength;
            this.colAddStep.HeaderText = Resource.IncrementalStep;
            this.colAddMax.HeaderText = Resource.IncrementalLimit;

            this.labRs485BusIndex.Text = Resource.BusNumber;
            this.labRemark.Text = Resource.remark;
            // comboBoxCycleType_SelectedIndexChanged compares the combo text with
            // Resource.PacketLoop, so the combo items and that check must use the same resource
            // strings.
            this.labCycleType.Text = Resource.LoopType;           
            this.labPackSend.Text = Resource.NumberOfPacketsSent;
            this.labPackInterval.Text = Resource.PacketInterval + "(ms)";
            this.labPackSendType.Text = Resource.PackSendType;
            this.lblAdjacentInterval.Text = Resource.AdjacentFrameInterval + "(ms)";

            MsgMenuItemDelete.Text = Resource.delete;
            MsgMenuItemClear.Text = Resource.Clear;
            MsgMenuItemSelect.Text = Resource.select;
            MsgMenuItemCancel.Text = Resource.cancel;
            MsgMenuItemSelectAll.Text = Resource.selectAll;
            MsgMenuItemInvertSelect.Text = Resource.InverseSelection;
            MsgMenuItemCopy.Text = Resource.copy;
            MsgMenuItemPaste.Text = Resource.paste;
            MsgMenuItemInsertUp.Text = Resource.InsertUp;
            MsgMenuItemInsertDown.Text = Resource.InsertDown;
            MsgMenuItemNextLine.Text = Resource.PasteNextLine;

            MenuItemDelete.Text = Resource.delete;
            MenuItemClear.Text = Resource.Clear;
            MenuItemInsertUp.Text = Resource.InsertUp;
            MenuItemInsertDown.Text = Resource.InsertDown;
            MenuItemCopy.Text = Resource.copy;
            MenuItemPaste.Text = Resource.paste;
            MenuItemNextLine.Text = Resource.PasteNextLine;
        }
        #endregion

        #region DataGridView

        #region dataGridViewMsg

        /// <summary>
        /// DataGridView控件的CellValueNeeded事件
        /// 添加数据对象关联的字段
        /// </summary>
        private void dataGridViewMsg_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // In virtual mode the grid stores no values and asks here for each visible cell.
                // Requests beyond the list or the column map are ignored, which covers moments
                // when RowCount runs ahead of the list.
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= BinDbcView.ListRs485BinMsgView.Count
                    || e.ColumnIndex >= DbcView.Rs485BinSendMsgCol.Length) return;

                Rs485BinMsgView Rs485MsgViewItem = this.BinDbcView.ListRs485BinMsgView[e.RowIndex];
                // Grid column positions map to field kinds through DbcView.Rs485BinSendMsgCol, so
                // the designer column order and that array must agree.
                DbcView.ColType colType = DbcView.Rs485BinSendMsgCol[e.ColumnIndex];

                switch (colType)
                {
                    case DbcView.ColType.Index:
                        OnIndex(e);
                        break;
                    case DbcView.ColType.Check:
                        OnCheck(Rs485MsgViewItem, e);
                        break;
                    default:
                        e.Value = DbcView.GetValue(colType, Rs485MsgViewItem);
                        break;
                }

                // When SendType is 1 the send count cell is locked. This code only ever sets
                // read-only; dataGridViewMsg_CellEnter recomputes it both ways when the cell is
                // entered.
                if (colType == DbcView.ColType.SendNum && Rs485MsgViewItem.SendType == 1)
                {
                    this.dataGridViewMsg.Rows[e.RowIndex].Cells[this.colSendNum.Index].ReadOnly = true;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// DataGridView控件的CellValueNeeded事件
        /// 列Index 添加数据对象关联的字段
        /// </summary>
        private void OnIndex(DataGridViewCellValueEventArgs e)
        {
            // Row numbers are 1-based, so row index 0 shows 1.
            e.Value = (e.RowIndex + 1).ToString();
        }

        /// <summary>
        /// DataGridView控件的CellValueNeeded事件
        /// 列Check 添加数据对象关联的字段
        /// </summary>
        private void OnCheck(Rs485BinMsgView Rs485MsgViewInfo, DataGridViewCellValueEventArgs e)
        {
            e.Value = Rs485MsgViewInfo.Select;
        }

        /// <summary>
        /// DataGridView控件的CellValuePushed事件
        /// 添加数据对象关联的字段
        /// </summary>
        private void dataGridViewMsg_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Pushed values go into the message view. The check column is routed to SetCheck
                // because its value is a boxed bool; other columns are converted by SetValue.
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= BinDbcView.ListRs485BinMsgView.Count
                    || e.ColumnIndex >= DbcView.Rs485BinSendMsgCol.Length) return;

                Rs485BinMsgView Rs485MsgViewInfo = this.BinDbcView.ListRs485BinMsgView[e.RowIndex];
                DbcView.ColType colType = DbcView.Rs485BinSendMsgCol[e.ColumnIndex];

                if (colType == DbcView.ColType.Check)
                {
                    SetCheck(Rs485MsgViewInfo, e);
                }
                else
                {
                    Rs485MsgViewInfo.SetValue(colType, e.Value);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 设置选择
        /// </summary>
        private void SetCheck(Rs485BinMsgView item, DataGridViewCellValueEventArgs e)
        {
            // Unboxing a null value throws here; dataGridViewMsg_CellValuePushed catches and logs
            // the exception.
            if ((bool)e.Value == true)
            {
                item.Select = true;
            }   
            else
            {
                item.Select = false;
            }
        }

        /// <summary>
        /// DataGridView控件的CellClick事件
        /// 每次点击时刷新数据显示列表
        /// </summary>
        private void dataGridViewMsg_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= BinDbcView.ListRs485BinMsgView.Count)
                    return;
                // Clicking a message makes it the one whose increment list the right grid shows
                // and edits.
                Rs485BinMsgViewEdit = BinDbcView.ListRs485BinMsgView[e.RowIndex];

                // Setting RowCount to 0 before the real count forces the virtual grid to drop its
                // rows and request every cell again, even when the new count equals the old one.
                dataGridViewAutoAdd.RowCount = 0;               
                dataGridViewAutoAdd.RowCount = Rs485BinMsgViewEdit.ListDataAdd.Count;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// DataGridView控件的EditingControlShowing事件
        /// 没找到可以直接用的控件,需要自己处理这个虚拟控件的限制文本框
        /// </summary>
        private void dataGridViewMsg_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                DataGridViewCell cell = dataGridViewMsg.CurrentCell;
                DataGridViewRow currentRow = dataGridViewMsg.Rows[cell.RowIndex];

                // Only the request, response head and response tail columns get
                // txtData_TextChanged, which reformats the hex input and grows the response
                // length.
                if (dataGridViewMsg.CurrentCell is DataGridViewTextBoxCell &&
                    (cell.ColumnIndex == colReqData.Index || cell.ColumnIndex == colResHead.Index || cell.ColumnIndex == colResTail.Index))
                {
                    // The editing control is kept in txtBoxCellData so CellEndEdit can detach the
                    // handler. The grid can reuse one editing control for later cells, so without
                    // detaching, the handler would stay on it and be attached again on each edit.
                    txtBoxCellData = (LimitTextBox)e.Control;
                    txtBoxCellData.TextChanged += new EventHandler(txtData_TextChanged);

                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Holds the hex editing control while a hex cell is being edited, and is null otherwise.
        /// </summary>
        LimitTextBox txtBoxCellData = null;
        /// <summary>
        /// DataGridView控件的CellEndEdit事件
        /// 没找到可以直接用的控件,需手动解除绑定的事件
        /// </summary>
        private void dataGridViewMsg_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (txtBoxCellData != null)
                {
                    // A new delegate built from the same method and target removes the earlier
                    // subscription, because delegate removal compares method and target.
                    txtBoxCellData.TextChanged -= new EventHandler(this.txtData_TextChanged);
                    txtBoxCellData = null;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// DataGridView控件的CellValueChanged事件
        /// 数据修过的话，设置文件没有保存
        /// </summary>
        private void dataGridViewMsg_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
                if (!_isLoading)
                {
                    // The previous dirty state is captured so that FileChanged, which refreshes
                    // the title, runs only on the first change.
                    bool isChangedTemp = _isFileChanged;
                    _isChanged = true;
                    // Check and index columns do not mark the file dirty, so ticking a message
                    // only sets _isChanged.
                    if (e.ColumnIndex != colCheck.Index && !isChangedTemp && e.ColumnIndex != colIndex.Index)
                    {
                        FileChanged();
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewMsg_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                DataGridView dgv = sender as DataGridView;
                // Committing at once pushes check box and combo changes through CellValuePushed as
                // soon as they are clicked, instead of when the cell is left.
                if (dgv.IsCurrentCellDirty)
                {
                    dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewMsg_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Recomputes the lock on the send count cell whenever it is entered, so a change
                // of the row's send type takes effect before editing begins.
                if (e.ColumnIndex == colSendNum.Index)
                {
                    if (e.RowIndex >= BinDbcView.ListRs485BinMsgView.Count)
                        return;
                    Rs485BinMsgView msgViewItem = BinDbcView.ListRs485BinMsgView[e.RowIndex];
                    bool cellReadOnly = false;
                    if (msgViewItem.SendType == 1)
                    {
                        cellReadOnly = true;
                    }
                    this.dataGridViewMsg.Rows[e.RowIndex].Cells[this.colSendNum.Index].ReadOnly = cellReadOnly;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        #region dataGridViewAutoAdd

        /// <summary>
        /// DataGridView控件的CellValueNeeded事件
        /// 添加数据对象关联的字段
        /// </summary>
        private void dataGridViewAutoAdd_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Values come from the increment list of Rs485BinMsgViewEdit, so switching that
                // field switches the content of the whole grid.
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= Rs485BinMsgViewEdit.ListDataAdd.Count
                    || e.ColumnIndex >= DbcView.BinSendDataAddCol.Length) return;

                DataAddView DataAddViewItem = this.Rs485BinMsgViewEdit.ListDataAdd[e.RowIndex];
                DbcView.ColType colType = DbcView.BinSendDataAddCol[e.ColumnIndex];

                switch (colType)
                {
                    case DbcView.ColType.Index:
                        OnIndex(e);
                        break;
                    default:
                        e.Value = DbcView.GetValue(colType, DataAddViewItem);
                        break;
                }

            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// DataGridView控件的CellValuePushed事件
        /// 添加数据对象关联的字段
        /// </summary>
        private void dataGridViewAutoAdd_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Skips writes when editing is disabled, in addition to the grid being read-only.
                if (!_enableEdit)
                    return;
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= Rs485BinMsgViewEdit.ListDataAdd.Count)
                    return;

                DataAddView DataAddViewItem = this.Rs485BinMsgViewEdit.ListDataAdd[e.RowIndex];
                DbcView.ColType colType = DbcView.BinSendDataAddCol[e.ColumnIndex];

                DataAddViewItem.SetValue(colType, e.Value);

            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Handling DataError stops the grid from showing its default error dialog, for example
        /// when a combo cell holds a value that is not among its items.
        /// </summary>
        private void dataGridViewAutoAdd_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// DataGridView控件的Scroll事件
        /// </summary>
        private void dataGridViewAutoAdd_Scroll(object sender, ScrollEventArgs e)
        {
            // Forces a repaint after scrolling so that cells are redrawn from the current list.
            dataGridViewAutoAdd.Invalidate();
        }

        /// <summary>
        /// DataGridView控件的CellValueChanged事件
        /// 数据修过的话，设置文件没有保存
        /// </summary>
        private void dataGridViewAutoAdd_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            if (!_isLoading)
            {
                // _isFileChanged is set for every column here, but the title refresh in
                // FileChanged runs only when the file was clean and the column is not the index
                // column.
                bool isChangedTemp = _isFileChanged;
                _isFileChanged = true;
                _isChanged = true;

                if (e.ColumnIndex != colAddIndex.Index && !isChangedTemp)
                {
                    FileChanged();
                }
            }
        }

        /// <summary>
        /// DataGridView控件的EditingControlShowing事件
        /// 没找到可以直接用的控件,需要自己处理这个虚拟控件的限制文本框
        /// </summary>
        private void dataGridViewAutoAdd_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                DataGridViewCell cell = dataGridViewAutoAdd.CurrentCell;
                DataGridViewRow currentRow = dataGridViewAutoAdd.Rows[cell.RowIndex];

                // Rebuilds the length choices for this row so that start plus length cannot run
                // past the request data. Example: 6 request bytes and start 3 give 1 to 3, a blank
                // start gives 1 to min(6, 8) = 6, and a start of 6 or more gives no choices.
                if (dataGridViewAutoAdd.CurrentCell is DataGridViewComboBoxCell && cell.ColumnIndex == colAddLen.Index)
                {
                    int dataLen = DBCMessage.GetListData(Rs485BinMsgViewEdit.strReqData).Count;
                    ComboBox cbo = (ComboBox)e.Control;
                    // The current text is read before the list is cleared and written back after
                    // the refill, so the refill does not blank the displayed length.
                    string select = cbo.Text;
                    string addStart = string.Empty;
                    if (currentRow.Cells[colAddStart.Index].Value != null)
                    {
                        addStart = currentRow.Cells[colAddStart.Index].Value.ToString();
                    }
                    int Len = Math.Min(dataLen, 8);
                    int minValue = 1;
                    int maxValue = Len;

                    if (!string.IsNullOrWhiteSpace(addStart))
                    {
                        Byte AddStart = 0;
                        // A start that does not parse as a byte leaves AddStart at 0, so the full
                        // range is offered.
                        Byte.TryParse(addStart, out AddStart);
                        maxValue = Math.Min(dataLen - AddStart, 8);
                    }
                    cbo.Items.Clear();
                    for (int i = minValue; i <= maxValue; i++)
                    {
                        cbo.Items.Add(i.ToString());
                    }
                    cbo.Text = select;                    
                }
                else if(dataGridViewAutoAdd.CurrentCell is DataGridViewTextBoxCell && cell.ColumnIndex == colAddStart.Index)
                {
                    // Limits the start byte to the last index of the request data, so 6 bytes
                    // allow 0 to 5.
                    txtAddStart = (LimitTextBox)e.Control;
                    int dataLen = DBCMessage.GetListData(Rs485BinMsgViewEdit.strReqData).Count;
                    txtAddStart.Max = dataLen - 1;
                    // txtAddStart_TextChanged shrinks the length cell when the typed start would
                    // make the range overrun. CellEndEdit removes the handler, for the same reuse
                    // reason as the hex columns.
                    txtAddStart.TextChanged += new EventHandler(txtAddStart_TextChanged);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// DataGridView控件的CellEndEdit事件
        /// 没找到可以直接用的控件,需手动解除绑定的事件
        /// </summary>
        private void dataGridViewAutoAdd_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (txtAddStart != null)
                {
                    txtAddStart.TextChanged -= new EventHandler(txtAddStart_TextChanged);
                    txtAddStart = null;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }


        /// <summary>
        /// 验证，发送的数据帧和当前的数据增加是否冲突
        /// </summary>
        private void dataGridViewAutoAdd_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // Runs when focus leaves the increment grid and checks only the message currently
                // shown there. A failure cancels the event, which keeps focus in the grid until
                // the rows are corrected.
                string err = CheckDataAddInfo(Rs485BinMsgViewEdit);
                if (!string.IsNullOrWhiteSpace(err))
                {
                    MessageBox.Show(err);
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion       

        #endregion

        #region 右键菜单

        #region dataGridViewMsg
        private void MenuStripMsg_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // When editing is disabled, the menu is not shown at all.
            if (!_enableEdit)
            {
                e.Cancel = true;
                return;
            }

            ContextMenuStrip ContextMenu = sender as ContextMenuStrip;
            if (ContextMenu == null)
                return;
            DataGridView dataGridView = ContextMenu.SourceControl as DataGridView;
            if (dataGridView == null)
                return;
            // Right-clicks over the column header row are ignored.
            if (dataGridView.PointToClient(Control.MousePosition).Y < dataGridView.ColumnHeadersHeight)
            {
                e.Cancel = true;
                return;
            }

            // The paste items stay disabled until something has been copied; after that,
            // Rs485Edit.GetPasteEnabled decides for this grid.
            if (dicCopyRs485BinMsg == null || dicCopyRs485BinMsg.Count <= 0)
            {
                MsgMenuItemPaste.Enabled = false;
                MsgMenuItemNextLine.Enabled = false;
                return;
            }
            MsgMenuItemPaste.Enabled = Rs485Edit.GetPasteEnabled(dataGridView);
            MsgMenuItemNextLine.Enabled = MsgMenuItemPaste.Enabled;
        }

        private void MsgMenuItemInsertUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                    return;

                // Without a current cell, the new message goes to the top.
                int rowIndex = 0;
                if (this.dataGridViewMsg != null && this.dataGridViewMsg.CurrentCell != null)
                {
                    rowIndex = this.dataGridViewMsg.CurrentCell.RowIndex;
                }
                // Inserting at an index equal to Count appends, so the test accepts every index
                // from 0 to Count.
                if (BinDbcView.ListRs485BinMsgView.Count >= rowIndex)
                {
                    BinDbcView.ListRs485BinMsgView.Insert(rowIndex, new Rs485BinMsgView(true));
                    Rs485BinMsgViewEdit = BinDbcView.ListRs485BinMsgView[rowIndex];

                    // A new message gets one increment row with start byte 0, length 1 and step 1.
                    // Because the new message has become the edited one, the right grid shows that
                    // row after the refresh.
                    DataAddView dataAdd = new DataAddView();
                    dataAdd.StartByte = "0";
                    dataAdd.Len = "1";
                    dataAdd.StepLen = "1";
                    Rs485BinMsgViewEdit.ListDataAdd.Insert(0, dataAdd);

                    RefreshDataGridView();
                    // Both grids have just been refreshed, so the new message row and its first
                    // increment row exist and can become current.
                    dataGridViewMsg.CurrentCell = this.dataGridViewMsg.Rows[rowIndex].Cells[0];
                    this.dataGridViewAutoAdd.CurrentCell = this.dataGridViewAutoAdd.Rows[0].Cells[0];
                }
                   
                FileChanged();
                _isChanged = true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void MsgMenuItemInsertDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                    return;

                int rowIndex = 0;
                if (this.dataGridViewMsg != null && this.dataGridViewMsg.CurrentCell != null)
                {
                    rowIndex = this.dataGridViewMsg.CurrentCell.RowIndex;
                }
                // Inserts below the current row, which means row 1 when there is no current cell
                // and the list is not empty. Example: current row 2 inserts at 3.
                if (BinDbcView.ListRs485BinMsgView.Count == 0)
                {
                    rowIndex = 0;
                }
                else
                {
                    rowIndex = rowIndex + 1;
                }

                BinDbcView.ListRs485BinMsgView.Insert(rowIndex, new Rs485BinMsgView(true));
                Rs485BinMsgViewEdit = BinDbcView.ListRs485BinMsgView[rowIndex];

                DataAddView dataAdd = new DataAddView();
                dataAdd.StartByte = "0";
                dataAdd.Len = "1";
                dataAdd.StepLen = "1";
                Rs485BinMsgViewEdit.ListDataAdd.Insert(0, dataAdd);

                RefreshDataGridView();
                dataGridViewMsg.CurrentCell = this.dataGridViewMsg.Rows[rowIndex].Cells[0];
                this.dataGridViewAutoAdd.CurrentCell = this.dataGridViewAutoAdd.Rows[0].Cells[0];

                FileChanged();
                _isChanged = true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void MsgMenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                    return;

                if (MessageBox.Show(Resource.makeSureDelete, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                DataGridView dataGridView = Rs485Edit.GetDataGridView(sender);
                if (dataGridView == null)
                {
                    dataGridView = this.dataGridViewMsg;
                }

                // Each row returned by NetCommWnd.GetSelectRow is removed from the list and from
                // the grid by the same index, keeping the two aligned.
                Dictionary<int, DataGridViewRow> dicRow = NetCommWnd.GetSelectRow(dataGridView, false);
                foreach (var item in dicRow)
                {
                    BinDbcView.ListRs485BinMsgView.RemoveAt(item.Key);
                    dataGridView.Rows.RemoveAt(item.Key);
                }

                // The message at the new current row becomes the edited one. If that row no longer
                // exists the previous edited view is kept, and an empty list resets it to an empty
                // view.
                int rowIndex = 0;
                if (dataGridView != null && dataGridView.CurrentCell != null)
                {
                    rowIndex = dataGridView.CurrentCell.RowIndex;
                }
                if (this.BinDbcView.ListRs485BinMsgView.Count>rowIndex)
                {
                    this.Rs485BinMsgViewEdit = this.BinDbcView.ListRs485BinMsgView[rowIndex];
                }

                if (BinDbcView.ListRs485BinMsgView.Count == 0)
                {
                    this.Rs485BinMsgViewEdit = new Rs485BinMsgView(false);
                }

                RefreshDataGridView();
                FileChanged();
                _isChanged = true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void MsgMenuItemSelect_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                    return;

                DataGridView dataGridView = Rs485Edit.GetDataGridView(sender);
                if (dataGridView == null)
                    return;

                // Only messages whose flag actually changes set _isChanged. The file is not marked
                // dirty, because the save path calls CtrolToDbc with bOnlySelect left false.
                Dictionary<int, DataGridViewRow> dicRow = NetCommWnd.GetSelectRow(dataGridView, true);
                foreach (var item in dicRow)
                {
                    Rs485BinMsgView msg = BinDbcView.ListRs485BinMsgView[item.Key];
                    if (!msg.Select)
                    {
                        _isChanged = true;
                    }
                    msg.Select = true;
                }

                // The menu is closed explicitly, then RefreshEdit and Invalidate make the check
                // cells ask CellValueNeeded for the new flags.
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

        private void MsgMenuItemSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                    return;

                // Marks every message selected, whether or not its row is highlighted in the grid.
                foreach (var i in BinDbcView.ListRs485BinMsgView)
                {
                    if (!i.Select)
                    {
                        _isChanged = true;
                    }
                    i.Select = true;
                }
                this.dataGridViewMsg.RefreshEdit();
                dataGridViewMsg.Invalidate();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void MsgMenuItemInvertSelect_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                    return;

                foreach (var i in BinDbcView.ListRs485BinMsgView)
                {
                    // Flips every flag; _isChanged is set afterwards even when the list is empty.
                    i.Select = !i.Select;
                }
                _isChanged = true;
                this.dataGridViewMsg.RefreshEdit();

                dataGridViewMsg.Invalidate();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void MsgMenuItemCancel_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                    return;

                DataGridView dataGridView = Rs485Edit.GetDataGridView(sender);
                if (dataGridView == null)
                    return;

                Dictionary<int, DataGridViewRow> dicRow = NetCommWnd.GetSelectRow(dataGridView, true);
                foreach (var item in dicRow)
                {
                    Rs485BinMsgView msg = BinDbcView.ListRs485BinMsgView[item.Key];
                    if (msg.Select)
                    {
                        _isChanged = true;
                    }
                    msg.Select = false;
                }
                dataGridView.RefreshEdit();
                dataGridView.Invalidate();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void MsgMenuItemCopy_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                    return;

                // Only the message grid is read here, whichever menu item raised the event.
                List<int> selectRow = NetCommWnd.GetSelectRow(dataGridViewMsg, true).Keys.ToList();
                if (selectRow.Count <= 0)
                    return;

                // The buffer holds a single entry whose key records whether the copied rows were
                // contiguous. Example: rows 2, 3 and 4 give 2 + 3 - 1 = 4, which equals the last
                // row, so the key is true; rows 2 and 4 give 3, so it is false.
                dicCopyRs485BinMsg.Clear();
                bool bCurrent = true;
                if (selectRow.Count > 1)
                {
                    bCurrent = (selectRow.First() + selectRow.Count - 1 == selectRow.Last()) ? true : false;
                }
                dicCopyRs485BinMsg[bCurrent] = new List<Rs485BinMsgView>();

                foreach (int rowIndex in selectRow)
                {
                    // Clones are stored so that later edits to the list do not change what will be
                    // pasted.
                    dicCopyRs485BinMsg[bCurrent].Add(BinDbcView.ListRs485BinMsgView[rowIndex].Clone());
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void MsgMenuItemPaste_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                    return;

                MessagePaste(dataGridViewMsg);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void MsgMenuItemNextLine_Click(object sender, EventArgs e)
        {
            if (!_enableEdit)
                return;
            MessagePaste(dataGridViewMsg, false);
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        public void MessagePaste(DataGridView dataGridView, bool bCurrent = true)
        {
            try
            {
                // Paste needs a selected row and a non-empty buffer. The buffer key is never read;
                // only the first entry's list is used.
                List<int> selectRow = NetCommWnd.GetSelectRow(dataGridView, true).Keys.ToList();
                if (selectRow.Count <= 0)
                    return;
                if (dicCopyRs485BinMsg == null || dicCopyRs485BinMsg.Count <= 0)
                    return;

                // Paste starts at the first selected row, or just after the last one when bCurrent
                // is false. Example: rows 3 and 4 selected with 2 copied messages paste into 3 to
                // 4, or into 5 to 6 for the next-line variant.
                int pasteRow = selectRow.First();
                if (!bCurrent)
                {
                    pasteRow = selectRow.Last()+1;
                }
                int pasteCount = dicCopyRs485BinMsg.First().Value.Count;
                int pasteEndIndex = pasteRow + pasteCount - 1;
                // Rows inside the list are overwritten and rows past its end are appended, each
                // with a fresh clone so repeated pastes stay independent. Example: with a list of
                // 4, a paste into 3 to 4 replaces index 3 and appends index 4.
                for (int i = pasteRow, j = 0; i <= pasteEndIndex; i++, j++)
                {
                    if (BinDbcView.ListRs485BinMsgView.Count > i)
                    {
                        this.BinDbcView.ListRs485BinMsgView[i] = dicCopyRs485BinMsg.First().Value[j].Clone();
                    }
                    else
                    {
                        BinDbcView.ListRs485BinMsgView.Add(dicCopyRs485BinMsg.First().Value[j].Clone());
                    }
                   
                }
                // The last pasted message becomes the edited one, so the increment grid shows its
                // rows.
                Rs485BinMsgViewEdit = this.BinDbcView.ListRs485BinMsgView[pasteEndIndex];

                RefreshDataGridView();

                // Row 0 is deselected first, then the pasted rows are selected to show the result.
                dataGridView.Rows[0].Selected = false;
                for (int i = pasteRow; i <= pasteEndIndex; i++)
                {
                    dataGridView.Rows[i].Selected = true;
                }

                FileChanged();
                _isChanged = true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void MsgMenuItemClear_Click(object sender, EventArgs e)
        {
            if (!_enableEdit)
                return;

            // Clears every message without asking for confirmation and resets the edited view, so
            // the increment grid shows nothing.
            this.BinDbcView.ListRs485BinMsgView.Clear();
            this.Rs485BinMsgViewEdit = new Rs485BinMsgView(false);
            RefreshDataGridView();
            FileChanged();
            _isChanged = true;
        }

        #endregion

        #region dataGridViewAutoAdd
        /// <summary>
        /// Follows the same rules as the message menu, using the increment copy buffer.
        /// </summary>
        private void MenuStripDataAdd_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!_enableEdit)
            {
                e.Cancel = true;
                return;
            }

            ContextMenuStrip ContextMenu = sender as ContextMenuStrip;
            if (ContextMenu == null)
                return;
            DataGridView dataGridView = ContextMenu.SourceControl as DataGridView;
            if (dataGridView == null)
                return;
            if (dataGridView.PointToClient(Control.MousePosition).Y < dataGridView.ColumnHeadersHeight)
            {
                e.Cancel = true;
                return;
            }

            if (this.dicCopyDataAdd == null || this.dicCopyDataAdd.Count <= 0)
            {
                MenuItemPaste.Enabled = false;
                MenuItemNextLine.Enabled = false;
                return;
            }
            MenuItemPaste.Enabled = Rs485Edit.GetPasteEnabled(dataGridView);
            MenuItemNextLine.Enabled = MenuItemPaste.Enabled;
        }


        private void MenuItemInsertUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                    return;

                int rowIndex = 0;
                if (this.dataGridViewAutoAdd != null && this.dataGridViewAutoAdd.CurrentCell != null)
                {
                    rowIndex = this.dataGridViewAutoAdd.CurrentCell.RowIndex;
                }
                if (Rs485BinMsgViewEdit.ListDataAdd.Count >= rowIndex)
                {
                    // Unlike the message inserts, the new increment row gets no start, length or
                    // step here.
                    Rs485BinMsgViewEdit.ListDataAdd.Insert(rowIndex, new DataAddView());
                    // Only the increment grid is rebuilt; the message grid is left as it is.
                    dataGridViewAutoAdd.RowCount = 0;
                    dataGridViewAutoAdd.RowCount = Rs485BinMsgViewEdit.ListDataAdd.Count;
                    dataGridViewAutoAdd.CurrentCell = this.dataGridViewAutoAdd.Rows[rowIndex].Cells[0];
                }
                    
                FileChanged();
                _isChanged = true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemInsertDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                    return;

                int rowIndex = 0;
                if (this.dataGridViewAutoAdd != null && this.dataGridViewAutoAdd.CurrentCell != null)
                {
                    rowIndex = this.dataGridViewAutoAdd.CurrentCell.RowIndex;
                }
                if (Rs485BinMsgViewEdit.ListDataAdd.Count == 0)
                {
                    rowIndex = 0;
                }
                else
                {
                    rowIndex = rowIndex + 1;
                }

                Rs485BinMsgViewEdit.ListDataAdd.Insert(rowIndex, new DataAddView());
                dataGridViewAutoAdd.RowCount = 0;
                dataGridViewAutoAdd.RowCount = Rs485BinMsgViewEdit.ListDataAdd.Count;
                dataGridViewAutoAdd.CurrentCell = this.dataGridViewAutoAdd.Rows[rowIndex].Cells[0];
                FileChanged();
                _isChanged = true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                    return;

                if (MessageBox.Show(Resource.makeSureDelete, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                DataGridView dataGridView = Rs485Edit.GetDataGridView(sender);
                if (dataGridView == null)
                {
                    dataGridView = this.dataGridViewAutoAdd;
                }

                // Rows are removed from the edited message's increment list and from the grid,
                // then RowCount is reset to rebuild the virtual rows.
                Dictionary<int, DataGridViewRow> dicRow = NetCommWnd.GetSelectRow(dataGridView, false);
                foreach (var item in dicRow)
                {
                    Rs485BinMsgViewEdit.ListDataAdd.RemoveAt(item.Key);
                    dataGridView.Rows.RemoveAt(item.Key);
                }
                dataGridView.RowCount = 0;
                dataGridView.RowCount = Rs485BinMsgViewEdit.ListDataAdd.Count;

                FileChanged();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }    

        private void MenuItemCopy_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                    return;

                // Falls back to the increment grid when the sender does not lead to a grid.
                DataGridView dataGridView = Rs485Edit.GetDataGridView(sender);
                if (dataGridView == null)
                {
                    dataGridView = this.dataGridViewAutoAdd;
                }

                List<int> selectRow = NetCommWnd.GetSelectRow(dataGridView, true).Keys.ToList();
                if (selectRow.Count <= 0)
                    return;

                // Uses the same contiguity key as the message copy. The clones come from the
                // edited message, so they can be pasted into another message's list.
                dicCopyDataAdd.Clear();
                bool bCurrent = true;
                if (selectRow.Count > 1)
                {
                    bCurrent = (selectRow.First() + selectRow.Count - 1 == selectRow.Last()) ? true : false;
                }

                dicCopyDataAdd[bCurrent] = new List<DataAddView>();
                foreach (int rowIndex in selectRow)
                {
                    dicCopyDataAdd[bCurrent].Add(this.Rs485BinMsgViewEdit.ListDataAdd[rowIndex].Clone());
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemPaste_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                    return;

                DataAddPaste(dataGridViewAutoAdd);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemNextLine_Click(object sender, EventArgs e)
        {
            if (!_enableEdit)
                return;

            DataAddPaste(dataGridViewAutoAdd, false);
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        public void DataAddPaste(DataGridView dataGridView, bool bCurrent = true)
        {
            try
            {
                List<int> selectRow = NetCommWnd.GetSelectRow(dataGridView, true).Keys.ToList();
                if (selectRow.Count <= 0)
                    return;
                if (dicCopyDataAdd == null || dicCopyDataAdd.Count <= 0)
                    return;

                // Uses the same start and overwrite-or-append rules as MessagePaste, applied to
                // the edited message's increment list. Example: with rows 0 to 1 selected and 1
                // row copied, a next-line paste writes index 2.
                int pasteRow = selectRow.First();
                if (!bCurrent)
                {
                    pasteRow = selectRow.Last() + 1;
                }
                int pasteCount = dicCopyDataAdd.First().Value.Count;
                int pasteEndIndex = pasteRow + pasteCount - 1;
                for (int i = pasteRow, j = 0; i <= pasteEndIndex; i++, j++)
                {
                    if (Rs485BinMsgViewEdit.ListDataAdd.Count > i)
                    {
                        Rs485BinMsgViewEdit.ListDataAdd[i] = dicCopyDataAdd.First().Value[j].Clone();
                    }
                    else
                    {
                        Rs485BinMsgViewEdit.ListDataAdd.Add(dicCopyDataAdd.First().Value[j].Clone());
                    }
                }
                dataGridView.RowCount = 0;
                dataGridView.RowCount = Rs485BinMsgViewEdit.ListDataAdd.Count;
                // The last pasted row becomes current before the pasted rows are selected.
                dataGridView.CurrentCell = dataGridView.Rows[pasteEndIndex].Cells[0];

                for (int i = pasteRow; i <= pasteEndIndex; i++)
                {
                    dataGridView.Rows[i].Selected = true;
                }

                FileChanged();
                _isChanged = true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemClear_Click(object sender, EventArgs e)
        {
            // Empties the edited message's increments and rebuilds both grids.
            this.Rs485BinMsgViewEdit.ListDataAdd.Clear();
            RefreshDataGridView();
            FileChanged();
        }

        #endregion
        #endregion

        #region 文件操作菜单操作
        /// <summary>
        /// 文件新建菜单
        /// </summary>
        public void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                // Aborts if the user chose to save and the save did not finish.
                if (!CheckDbcSave())
                {
                    return;
                }

                DBC dbc = new DBC();
                InitDataGridView(dbc);
                // RefreshPackCtrol runs without _isLoading, so its text changes call FileChanged.
                // _isFileChanged is cleared afterwards, which is why that reset comes last.
                RefreshPackCtrol(dbc);

                _isChanged = true;
                _isFileChanged = false;
                RefreshTitle();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 文件打开菜单
        /// </summary>
        public void btnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CheckDbcSave())
                {
                    return;
                }

                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "*.xml|*.xml";

                // The last used folder is kept in an ini file under DefaultDir, key Rs485Bin, and
                // is used only if it still exists.
                string LastPath = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "Rs485Bin", "", 1024);
                if (!string.IsNullOrWhiteSpace(LastPath) && Directory.Exists(LastPath))
                {
                    ofd.InitialDirectory = LastPath;
                }  

                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    IniFile.WriteDocuments("BTS.ini", "DefaultDir", "Rs485Bin", Path.GetDirectoryName(ofd.FileName));
                    DBC dbc = XmlDBC.LoadFile(ofd.FileName);
                    // Files that fail to load, or whose type is not Uart485, are rejected before
                    // any grid is touched.
                    if (dbc == null || dbc.sendType != DBC.Type.Uart485)
                    {
                        MessageBox.Show(Resource.FailedToLoadRS485BinaryFile);
                        return;
                    }
                    this.InitDataGridView(dbc);
                    // Every loaded message starts out checked.
                    this.MsgMenuItemSelectAll_Click(sender, e);
                    // _isLoading wraps RefreshPackCtrol so that filling the top panel does not
                    // mark the file dirty. _Path then comes from the DBCFilePath stored in the
                    // loaded DBC, not from the dialog.
                    _isLoading = true;
                    this.RefreshPackCtrol(dbc);
                    _isLoading = false;
                    // The file counts as clean right after loading, while _isChanged reports that
                    // the content has changed.
                    _isFileChanged = false;
                    RefreshTitle();
                    _isChanged = true;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 文件保存菜单
        /// </summary>
        public void btnSave_Click(object sender, EventArgs e)
        {
            OnDbcSave();
        }

        /// <summary>
        /// 文件另存为菜单
        /// </summary>
        public void btnSaveAs_Click(object sender, EventArgs e)
        {
            // Save As always shows the dialog, even when a path is already known.
            OnDbcSave(true);
        }
        #endregion

        #region 其他操作

        /// <summary>
        /// 文件保存询问操作
        /// </summary>
        private bool CheckDbcSave()
        {
            // Returns true when there is nothing to save or the user declines. It returns false
            // only when the chosen save does not finish, so callers abort. Form closing is
            // cancelled then.
            if (!_isFileChanged)
                return true;

            if (MessageBox.Show(Resource.RS485BinaryFileHasChangedWhetherToSave, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return true;
            return OnDbcSave();
        }

        /// <summary>
        /// 文件保存操作
        /// </summary>
        private bool OnDbcSave(bool bSaveAs = false)
        {
            try
            {
                // A dialog is shown for Save As or when no path is known. Cancelling it returns
                // false, which CheckDbcSave passes on.
                if (bSaveAs || string.IsNullOrWhiteSpace(_Path))
                {
                    SaveFileDialog sfd = new SaveFileDialog();
                    string LastPath = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "Rs485Bin", "", 1024);
                    if (!string.IsNullOrWhiteSpace(LastPath) && Directory.Exists(LastPath))
                    {
                        sfd.InitialDirectory = LastPath;
                    } 
                    sfd.Filter = "*.xml|*.xml";
                    sfd.Title = Resource.save;
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        _Path = sfd.FileName;
                        IniFile.WriteDocuments("BTS.ini", "DefaultDir", "Rs485Bin", Path.GetDirectoryName(sfd.FileName));
                    }
                    else
                    {
                        return false;
                    }
                }

                // Ending edits first pushes any cell still being edited into the lists, so the
                // saved DBC includes that value.
                dataGridViewAutoAdd.EndEdit();
                dataGridViewMsg.EndEdit();
                DBC dbc = new DBC();
                // On a validation failure CtrolToDbc has already shown a message; nothing is
                // written and the file stays dirty.
                if (!CtrolToDbc(dbc))
                {
                    return false;
                }

                // The header string passed to SaveFile includes ProductVersion. No path is passed
                // here, because CtrolToDbc has already set dbc.DBCFilePath to _Path.
                string fileInfo = string.Format("BTS Client {0}({1})(R3)", ProductVersion.ToString(), "2021.07.02");
                XmlDBC.SaveFile(dbc, fileInfo, 1);
                this._isFileChanged = false;
                RefreshTitle();

                return true;
            }
            catch (Exception ex)
            {
                // Any exception counts as a failed save, so callers such as CheckDbcSave treat the
                // save as not finished.
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }         
        }

        /// <summary>
        /// 选择的内容加载到界面显示的Dbc对象上
        /// </summary>
        public bool CtrolToDbc(DBC dbc, bool bOnlySelect = false)
        {
            try
            {
                // Blank request data is reported first, then blank response heads, then increment
                // problems; only the first error is shown.
                string err = CheckRs485BinMsg();
                if (string.IsNullOrWhiteSpace(err))
                {
                    err = CheckAllDataAddInfo();
                }
                if (!string.IsNullOrWhiteSpace(err))
                {
                    MessageBox.Show(err);
                    return false;
                }

                // bOnlySelect is false when saving and true when called from btnOk_Click.
                BinDbcView.Rs485BinMsgViewSetDbc(dbc, bOnlySelect);

                uint value = 0;
                dbc.DBCFilePath = _Path;
                // TryParse leaves 0 on failure, so a blank bus index is stored as 0, which
                // btnOk_Click rejects when messages exist. The bus index is stored in the CanID
                // field.
                UInt32.TryParse(txtRs485BusIndex.Text, out value);
                dbc.CanID = value;
                UInt32.TryParse(txtPackSend.Text, out value);
                dbc.SendNum = value;
                UInt32.TryParse(txtPackInterval.Text, out value);
                dbc.Interval = value;
                // The combo indexes become enum values through a byte cast, which is why item
                // order in InitComBox matters.
                dbc.CycleMode = (DBC.CycleType)(Byte)comboBoxCycleType.SelectedIndex;
                dbc.PackSend = (DBC.SendMode)(Byte)comboBoxPackSendType.SelectedIndex;
                dbc.sendType = DBC.Type.Uart485;
                dbc.Remark = this.txtRemark.Text;

                UInt32.TryParse(this.txtAdjacentInterval.Text, out value);
                dbc.AdjacentInterval = value;

                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 有内容验证
        /// </summary>
        public string CheckRs485BinMsg()
        {
            string err = string.Empty;
            try
            {
                int index = BinDbcView.ListRs485BinMsgView.FindIndex(p => string.IsNullOrWhiteSpace(p.strReqData));
                if (index != -1)
                {
                    err = string.Format(Resource2.LineIs0,
                        this.colReqData.HeaderText, index + 1);
                    return err;
                }

                // The response tail is not required; only the head is checked.
                index = BinDbcView.ListRs485BinMsgView.FindIndex(p => string.IsNullOrWhiteSpace(p.strResHead));
                if (index != -1)
                {
                    err = string.Format(Resource2.LineIsEmpty,
                        this.colResHead.HeaderText, index + 1);
                }

                return err;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return err;
            }

        }

        /// <summary>
        /// 有内容验证
        /// </summary>
        public string CheckAllDataAddInfo()
        {
            string err = string.Empty;
            try
            {
                int i = 0;
                // Stops at the first message with an increment error and prefixes its 1-based row.
                // Example: a problem in the third message is reported as row 3.
                foreach (Rs485BinMsgView msgView in BinDbcView.ListRs485BinMsgView)
                {
                    err = CheckDataAddInfo(msgView);
                    if (!string.IsNullOrWhiteSpace(err))
                    {
                        err = string.Format(Resource2.MessageListLine, i +1, err);
                        return err;
                    }
                    i++;
                }

                return err;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return err;
            }
           
        }

        /// <summary>
        /// 有内容验证
        /// </summary>
        public string CheckDataAddInfo(Rs485BinMsgView msgView)
        {
            string err = string.Empty;
            try
            {
                Dictionary<int,List<uint>> dicAddIndex = new Dictionary<int,List<uint>>();
                int dataLenMax = DBCMessage.GetListData(msgView.strReqData).Count;
                int addCount = msgView.ListDataAdd.Count;
                // At most 8 increment rows per message are allowed.
                if (addCount > 8)
                {
                    err = string.Format(Resource1.DataAddSupportsMax, 8);
                    return err;
                }

                for (int i = 0; i < addCount; i++)
                {
                    DataAddView dataAdd = msgView.ListDataAdd[i];
                    if (string.IsNullOrWhiteSpace(dataAdd.StartByte))
                    {
                        err = string.Format(Resource2.RowOfTheDataIncrementListIsEmpty, i + 1,
                            this.colAddStart.HeaderText);   
                        return err;
                    }
                    if (string.IsNullOrWhiteSpace(dataAdd.Len))
                    {
                        err = string.Format(Resource2.RowOfTheDataIncrementListIsEmpty, i + 1,
                            this.colAddLen.HeaderText);
                        return err;
                    }
                    if (string.IsNullOrWhiteSpace(dataAdd.StepLen))
                    {
                        err = string.Format(Resource2.RowOfTheDataIncrementListIsEmpty, i + 1,
                            this.colAddStep.HeaderText);
                        return err;
                    }

                    uint AddStart = 0;
                    uint AddLen = 0;
                    // Start or length values that do not parse become 0 through TryParse.
                    UInt32.TryParse(dataAdd.StartByte, out AddStart);
                    UInt32.TryParse(dataAdd.Len, out AddLen);

                    // A uint sum compared with an int is evaluated as long. Example: 6 request
                    // bytes with start 4 and length 3 give 7 > 6 and an error, while start 4 with
                    // length 2 passes.
                    if (AddStart + AddLen > dataLenMax)
                    {
                        err = string.Format(ResourceN.StartLemThanReqDataLen, i + 1,
                            this.colAddStart.HeaderText, this.colAddLen.HeaderText);
                        return err;
                    }

                    // Each row's positions from GetAddIndex are compared with those of all earlier
                    // rows, and the dictionary is keyed by 1-based row. Example: if rows 1 and 2
                    // both report position 5, the error names rows 1 and 2.
                    List<uint> indexs = dataAdd.GetAddIndex();
                    foreach (uint index in indexs)
                    {
                        foreach (KeyValuePair<int, List<uint>> pair in dicAddIndex)
                        {
                            if (pair.Value.Contains(index))
                            {
                                err = string.Format(Resource2.ThereAreRepeatedIncrementBytesInRowsAndOfTheDataIncrementList,
                                    pair.Key, i + 1);
                                return err;
                            }
                        } 
                    }
                    dicAddIndex[i + 1] = new List<uint>();
                    dicAddIndex[i + 1].AddRange(indexs);
                }
                return err;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return err;
            }

        }
        #endregion

        #region 文字变动的操作
        /// <summary>
        /// 文字变动
        /// </summary>
        private void txt_TextChanged(object sender, EventArgs e)
        {
            // Shared by the top panel text boxes and combos; ignored while loading.
            if (!_isLoading)
                FileChanged();
        }

      

        /// <summary>
        /// Holds the start byte editing control between EditingControlShowing and CellEndEdit.
        /// </summary>
        LimitTextBox txtAddStart = null;
        private void txtAddStart_TextChanged(object sender, EventArgs e)
        {
            try
            {
                LimitTextBox txtBox = (LimitTextBox)sender;
                int currentColumn = this.dataGridViewAutoAdd.CurrentCell.ColumnIndex;
                int rowIndex = this.dataGridViewAutoAdd.CurrentCell.RowIndex;
                DataGridViewRow dataRow = dataGridViewAutoAdd.Rows[rowIndex];

                if (currentColumn == this.colAddStart.Index)
                {
                    string addStart = txtBox.Text;
                    uint startValue = 0;
                    UInt32.TryParse(addStart, out startValue);

                    // addStart is reused to hold the text of the length cell before that text is
                    // parsed as addLen.
                    if (dataRow.Cells[colAddLen.Index].Value != null)
                    {
                        addStart = dataRow.Cells[colAddLen.Index].Value.ToString();
                    }

                    uint addLen = 0;
                    UInt32.TryParse(addStart, out addLen);
                    int dataLen = DBCMessage.GetListData(Rs485BinMsgViewEdit.strReqData).Count;
                    // Shrinks the length so that the range ends at the last request byte. Example:
                    // 6 bytes, start 4 and length 3 give 7 > 6, so the length becomes 2. An int
                    // minus a uint is computed as long.
                    if (startValue + addLen > dataLen)
                    {
                        dataRow.Cells[colAddLen.Index].Value = (dataLen-startValue).ToString();
                        // Only the area of the length cell is repainted.
                        dataGridViewAutoAdd.Invalidate(dataGridViewAutoAdd.GetCellDisplayRectangle(colAddLen.Index, rowIndex, false));
                    }                     
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 文字变动
        /// </summary>
        private void txtData_TextChanged(object sender, EventArgs e)
        {
            try
            {
                LimitTextBox txtBox = sender as LimitTextBox;
                if (txtBox == null)
                    return;
                // The caret position is carried across the reformatting by reformatting the text
                // before the caret and measuring its length.
                int start = txtBox.SelectionStart;
                string beforStart = DBCMessage.GetHexEmptyHexStr(txtBox.Text.Substring(0, start));
                string last = txtBox.Text.Substring(start);

                string text = DBCMessage.GetHexEmptyHexStr(txtBox.Text);
                // The caret goes to the end of the reformatted prefix, moved two further when that
                // length is even and non-zero and text follows the caret.
                start = beforStart.Length;
                if (start > 0 && start % 2 == 0 && !string.IsNullOrWhiteSpace(last))
                {
                    start += 2;
                }
                txtBox.Text = text;
                txtBox.SelectionStart = start;

                DataGridViewCell dataGridViewCell = this.dataGridViewMsg.CurrentCell;
                int colIndex = 0;
                int rowIndex = 0;
                if (dataGridViewCell != null)
                {
                    colIndex = dataGridViewCell.ColumnIndex;
                    rowIndex = dataGridViewCell.RowIndex;
                }

                // For response head and tail, the response length is raised to at least the head
                // bytes plus the tail bytes.
                if (colIndex == colResHead.Index || colIndex == colResTail.Index)
                {
                    DataGridViewRow dataRow = dataGridViewMsg.Rows[dataGridViewCell.RowIndex]; 
                    string resHead = string.Empty;
                    string resEnd = string.Empty;
                    string reqValue = string.Empty;
                    if (dataRow.Cells[colResLen.Index].Value != null)
                    {
                        reqValue = dataRow.Cells[colResLen.Index].Value.ToString();
                    }  

                    // The column being edited takes its value from the editing box, because the
                    // cell has not been updated yet; the other side is read from the row.
                    if (dataGridViewCell.ColumnIndex == colResHead.Index)
                    {
                        resHead = txtBox.Text;
                        if (dataRow.Cells[colResTail.Index].Value != null)
                        {
                            resEnd = dataRow.Cells[colResTail.Index].Value.ToString();
                        }
                    }
                    else if (dataGridViewCell.ColumnIndex == colResTail.Index)
                    {
                        if (dataRow.Cells[colResHead.Index].Value != null)
                        {
                            resHead = dataRow.Cells[colResHead.Index].Value.ToString();
                        }
                        resEnd = txtBox.Text;
                    }

                    List<byte> listResHead = DBCMessage.GetListData(resHead);
                    List<byte> listResEnd = DBCMessage.GetListData(resEnd);
                    uint reqValueInt = 0;
                    UInt32.TryParse(reqValue,out reqValueInt);
                    uint Len = (uint)(listResHead.Count + listResEnd.Count);
                    // The length only grows. Example: a 2-byte head, a 1-byte tail and a length of
                    // 2 give 3 > 2, so the cell becomes 3, while a length of 5 is left alone.
                    if (Len > reqValueInt)
                    {
                        dataRow.Cells[colResLen.Index].Value = Len.ToString();
                    }

                    dataGridViewMsg.Invalidate(dataGridViewMsg.GetCellDisplayRectangle(colResLen.Index, rowIndex, false));
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void comboBoxCycleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the PacketLoop text switches to packet mode; any other selection is treated as
            // frame loop.
            bool isFrameLoop = true;
            if (comboBoxCycleType.Text.Equals(Resource.PacketLoop))
            {
                isFrameLoop = false;
            }

            // Frame loop shows the per-message send type, interval and count; packet loop hides
            // them and shows the packet panel.
            colSendType.Visible = isFrameLoop;
            colInterval.Visible = isFrameLoop;
            this.colSendNum.Visible = isFrameLoop;
            this.panelPack.Visible = !isFrameLoop;
        }
        #endregion        

        #region 主界面功能
        /// <summary>
        /// 选择的项加载到DBC对象
        /// </summary>
        public bool btnOk_Click()
        {
            try
            {
                // Pending edits are committed so that they are part of the result.
                dataGridViewAutoAdd.EndEdit();
                dataGridViewMsg.EndEdit();
                BinDbc = new DBC();
                // Passes bOnlySelect as true, so the result is built in selection-only mode.
                if (!CtrolToDbc(BinDbc, true))
                {
                    return false;
                }

                // A bus index of 0, which includes a blank or unparsable field, is refused when
                // any message is selected; with no messages, 0 passes.
                if (BinDbc.CanID == 0 && BinDbc.messages.Count > 0)
                {
                    string err = Resource.CanIDNoSet;
                    Common.LogFile.LogHit(err);
                    MessageBox.Show(err, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                if (_binDataShowMode == BinDataWnd.ShowMode.CtrlBinData)
                {
                    // The CtrlBinData mode accepts at most 10 messages.
                    if (BinDbc.messages.Count > 10)
                    {
                        MessageBox.Show(Resource.SendMaxCanData, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }
        #endregion

        #region 复用功能

        /// <summary>
        /// 文件发生了变动
        /// </summary>
        private void FileChanged()
        {
            _isFileChanged = true;
            RefreshTitle();
        }

        /// <summary>
        /// 刷新标题
        /// </summary>
        private void RefreshTitle()
        {
            try
            {
                string Title = string.Empty;
                // An asterisk after the path marks unsaved changes.
                if (_isFileChanged)
                {
                    Title = string.Format("{0}  {1}*", Resource.SendRs485Bin, _Path);
                }
                else
                {
                    Title = string.Format("{0}  {1}", Resource.SendRs485Bin, _Path);
                }
                this.Text = Title;
                // The title is forwarded to a BinDataWnd host, which is either the direct parent
                // form or the parent of a BinDataEditItem parent. The null-conditional invoke
                // skips the call when no RefreshText handler is attached.
                if (this.ParentForm != null && this.ParentForm is BinDataWnd)
                {
                    CommItemEvent item = new CommItemEvent();
                    item.Title = Title;
                    ((BinDataWnd)this.ParentForm).RefreshText?.Invoke(this, item);
                }
                if (this.ParentForm != null && this.ParentForm is BinDataEditItem)
                {
                    BinDataEditItem BinDataEdit = this.ParentForm as BinDataEditItem;
                    if (BinDataEdit.ParentForm != null && BinDataEdit.ParentForm is BinDataWnd)
                    {
                        CommItemEvent item = new CommItemEvent();
                        item.Title = Title;
                        ((BinDataWnd)BinDataEdit.ParentForm).RefreshText?.Invoke(this, item);
                    }                   
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 刷新显示列表
        /// </summary>
        private void RefreshDataGridView()
        {
            // Both grids are reset to 0 rows and back, so virtual mode requests every cell again.
            // The right grid follows Rs485BinMsgViewEdit, which callers must point at the right
            // message first.
            this.dataGridViewMsg.RowCount = 0;
            this.dataGridViewMsg.RowCount = BinDbcView.ListRs485BinMsgView.Count;
            this.dataGridViewAutoAdd.RowCount = 0;
            this.dataGridViewAutoAdd.RowCount = Rs485BinMsgViewEdit.ListDataAdd.Count;
        }

        /// <summary>
        /// 包控件刷新
        /// </summary>
        public void RefreshPackCtrol(DBC dbc)
        {
            // Does the reverse of the panel part of CtrolToDbc. Setting SelectedIndex raises the
            // combos' events, including the column visibility switch, and only the two indexes
            // that exist can be assigned.
            this.txtRemark.Text = dbc.Remark;
            this.txtRs485BusIndex.Text = dbc.CanID.ToString();
            this.comboBoxCycleType.SelectedIndex = (Int32)dbc.CycleMode;
            this.comboBoxPackSendType.SelectedIndex = (Int32)dbc.PackSend;
            this.txtPackSend.Text = dbc.SendNum.ToString();
            this.txtPackInterval.Text = dbc.Interval.ToString();
            // _Path follows the DBC, so loading or resetting a DBC changes the save target.
            _Path = dbc.DBCFilePath;
            this.txtAdjacentInterval.Text = dbc.AdjacentInterval.ToString();
        }
        #endregion                    
 
    }
}
