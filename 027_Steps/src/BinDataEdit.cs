/*
 * Edits a CAN send list as two linked virtual-mode grids. The left grid shows every message in
 * BinDbcView.ListBinMsgView. The right grid shows the data-increment rows of whichever message
 * BinMsgViewEdit points at, so any click, insert, delete or paste of a message must reassign
 * BinMsgViewEdit and reset the right grid's RowCount. Both grids read cells through
 * CellValueNeeded and write them back through CellValuePushed, mapping grid columns to column
 * types through DbcView's column tables. The header controls are filled from a DBC by
 * RefreshPackCtrol and read back by CtrolToDbc, which first runs CheckMsg and CheckAllDataAddInfo.
 * _isFileChanged drives the title asterisk and the save prompt, _isChanged records any edit, and
 * _isLoading mutes the change handlers while controls are filled in code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Common;
using Common.Resource;
using System.Linq;
using CommonCtrl;

namespace Steps
{
    public partial class BinDataEdit : Form
    {
        /// <summary>
        /// 文件是否改变
        /// </summary>
        private bool _isFileChanged;

        /// <summary>
        /// 文件是否改变 变量
        /// </summary>
        private bool _isChanged;

        /// <summary>
        /// 文件是否改变 属性
        /// </summary>
        public bool IsChanged
        {
            // Records edits of any kind, including tick-box selection changes that never mark the
            // file unsaved. The change handlers and menu actions below only ever set it to true,
            // so the caller is the one that must clear it.
            get { return _isChanged; }
            set { _isChanged = value; }
        }

        /// <summary>
        /// 是否允许编辑 变量
        /// </summary>
        private bool _enableEdit = true;

        /// <summary>
        /// 是否允许编辑 属性
        /// </summary>
        public bool EnableEdit
        {
            // Read when the form loads (EnableEditManage) and again by the context menus and most
            // menu actions. Turning it off after Load blocks menu editing but leaves the header
            // controls and grids editable.
            get { return _enableEdit; }
            set { _enableEdit = value; }
        }

        /// <summary>
        /// 通过初始化来阻止CheckedChange函数的执行
        /// </summary>
        private bool _isLoading = false;

        /// <summary>
        /// 数据显示视图，只用于列表展示
        /// </summary>
        private DbcView BinDbcView = new DbcView();

        /// <summary>
        /// 消息显示视图，用于当前正在编辑的消息，
        /// </summary>
        private BinMsgView BinMsgViewEdit = new BinMsgView(false);

        /// <summary>
        /// Backing field for BinDataShowMode; btnOk_Click reads it directly to apply the
        /// ten-message limit in CtrlBinData mode.
        /// </summary>
        private BinDataWnd.ShowMode _binDataShowMode;

        /// <summary>
        /// 是窗口还是界面
        /// </summary>
        public BinDataWnd.ShowMode BinDataShowMode
        {
            // Decides whether Init reloads the DBC from its file (Normal and CtrlBinData) and
            // whether the tick column is hidden (Redisplay and CtrlRedisplay).
            get { return _binDataShowMode; }
            set { _binDataShowMode = value; }
        }

        /// <summary>
        /// 发送的dbc文件
        /// </summary>
        private DBC _binDbc;

        /// <summary>
        /// 发送的dbc文件 属性
        /// </summary>
        public DBC BinDbc
        {
            // Filled by btnOk_Click with only the ticked messages plus the header settings; it
            // holds null until btnOk_Click first runs.
            get { return _binDbc; }
            set { _binDbc = value; }
        }

        /// <summary>
        /// 当前正在编辑的消息索引
        /// </summary>
        private int BinMsgViewIndex = 0;

        /// <summary>
        /// 复制的消息
        /// </summary>
        private Dictionary<bool, List<BinMsgView>> dicCopyBinMsg = new Dictionary<bool, List<BinMsgView>>();

        /// <summary>
        /// 复制的递增数据
        /// </summary>
        private Dictionary<bool, List<DataAddView>> dicCopyDataAdd = new Dictionary<bool, List<DataAddView>>();

        /// <summary>
        /// Number of data bytes a data-increment row may span: 8 for classic CAN, switched to 64 by
        /// checkBoxCanFD_CheckedChanged. Start byte plus length may not exceed it; for example,
        /// start 6 with length 4 is cut to length 2.
        /// </summary>
        private byte DataAddIndexMax = 8;

        /// <summary>
        /// 文件路径
        /// </summary>
        private string _Path = string.Empty;

        /// <summary>
        /// _isLoading stays true for the whole setup, so the TextChanged, CheckedChanged and
        /// CellValueChanged handlers that fire while controls are filled do not mark the file as
        /// changed.
        /// </summary>
        public BinDataEdit(DBC dbc, BinDataWnd.ShowMode Showmode)
        {
            _isLoading = true;

            // InitComBox must run before RefreshPackCtrol, which selects combo entries by index;
            // setting SelectedIndex on an empty ComboBox throws.
            InitializeComponent();
            InitComBox();

            // Stored before the calls below because VisibleManage and Init both branch on it.
            BinDataShowMode = Showmode;
            //初始化控件

            RefreshPackCtrol(dbc);
            // Replaces the designer's fixed header, label and menu texts with the localized
            // Resource strings.
            RefreshLanguage();
            //是否显示选择列
            VisibleManage();
            //dbc文件的初始化
            Init(dbc);

            // From here on, edits made by the user mark the file as changed.
            _isLoading = false;
        }

        /// <summary>
        /// 是否显示选择列
        /// </summary>
        private void VisibleManage()
        {
            // In the two redisplay modes the tick column is hidden, so messages cannot be ticked
            // or unticked in the grid.
            if (BinDataShowMode == BinDataWnd.ShowMode.Redisplay || BinDataShowMode == BinDataWnd.ShowMode.CtrlRedisplay)
            {
                //隐藏选择
                colCheck.Visible = false;
            }
        }

        /// <summary>
        /// 根据权限管理编辑
        /// </summary>
        private void EnableEditManage()
        {
            // Only disables, never re-enables, so setting EnableEdit back to true later has no
            // effect on these controls.
            if (!_enableEdit)
            {
                // The header and footer inputs are disabled. The grids are made read-only instead
                // of disabled, which keeps them scrollable.
                EnableControl(panelTop);
                EnableControl(panel1);
                dataGridViewSendList.ReadOnly = true;
                dataGridViewAutoAdd.ReadOnly = true;
            }
        }

        /// <summary>
        /// 将该控件中的控件全部设置为禁用
        /// </summary>
        /// <param name="panelCtr"></param>
        private void EnableControl(Panel panelCtr)
        {
            try
            {
                // Walks the panel's direct children and descends into nested panels such as
                // panelPack, so their inputs are disabled too while the panels themselves stay
                // enabled. Labels are skipped so their text keeps its normal colour.
                foreach (Control ctl in panelCtr.Controls)
                {
                    if (ctl is Label || ctl is DevComponents.DotNetBar.LabelX)
                    {
                        continue;
                    }
                    if (ctl is Panel)
                    {
                        EnableControl(ctl as Panel);
                    }
                    else
                    {
                        ctl.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void BinDataEdit_Load(object sender, EventArgs e)
        {
            // Running these at Load lets them see the ParentForm and EnableEdit values the caller
            // set after construction.
            RefreshTitle();
            EnableEditManage();
        }

        public void BinDataEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The form stays open when the user wanted to save and the save did not complete.
            if (!CheckDbcSave())
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 初始化dbc文件
        /// </summary>
        /// <param name="dbc"></param>
        public void Init(DBC dbc)
        {
            try
            {
                // dbcSelect starts as the passed DBC. In the editable modes it is replaced by the
                // file's full contents, so the list shows every message in the file while the
                // passed DBC only decides which messages are ticked.
                DBC dbcSelect = dbc;
                if (BinDataShowMode == BinDataWnd.ShowMode.Normal || BinDataShowMode == BinDataWnd.ShowMode.CtrlBinData)
                {
                    if (File.Exists(dbc.DBCFilePath))
                    {
                        // A load that returns null falls back to an empty DBC, which gives an
                        // empty list instead of an exception.
                        dbcSelect = XmlDBC.LoadFile(dbc.DBCFilePath);
                        if (dbcSelect == null)
                        {
                            dbcSelect = new DBC();
                        }

                        // The header controls are refilled from the file, overwriting the values
                        // the constructor took from the passed DBC.
                        RefreshPackCtrol(dbcSelect);
                    }
                }

                //初始化整体列表
                InitDataGridView(dbcSelect);

                // Ticking runs after InitDataGridView has rebuilt ListBinMsgView, because
                // InitSelectDBC searches that rebuilt list.
                if (BinDataShowMode == BinDataWnd.ShowMode.Normal || BinDataShowMode == BinDataWnd.ShowMode.CtrlBinData)
                {
                    //选择的dbc里的数据
                    InitSelectDBC(dbc);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 将原始的视图勾选住
        /// </summary>
        /// <param name="dbcSelect"></param>
        private void InitSelectDBC(DBC dbcSelect)
        {
            try
            {
                //勾选
                foreach (DBCMessage mes in dbcSelect.messages)
                {
                    // Matching uses BinMsgView.Equals against each DBCMessage; a message with no
                    // match in the loaded file is simply not ticked.
                    int Index = BinDbcView.ListBinMsgView.FindIndex(p => p.Equals(mes));
                    if (Index != -1)
                    {
                        BinDbcView.ListBinMsgView[Index].Select = true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 初始化整体显示列表
        /// </summary>
        /// <param name="dbc"></param>
        public void InitDataGridView(DBC dbc)
        {
            try
            {
                // Rebuilds the view list from the DBC and sizes the virtual grid to it; the grid
                // then pulls each cell on demand through CellValueNeeded.
                BinDbcView.ListBinMsgView = BinDbcView.GetBinMsgView(dbc);
                dataGridViewSendList.RowCount = BinDbcView.ListBinMsgView.Count;

                //默认选择显示第一个消息的编辑框
                BinMsgViewEdit = new BinMsgView(false);
                // With an empty list, the edit target stays a fresh empty BinMsgView at index 0,
                // so the increment grid shows no rows.
                BinMsgViewIndex = 0;
                if (BinDbcView.ListBinMsgView.Count > 0)
                {
                    // When a cell is already current, for example after New or Open on a shown
                    // form, the message at that row becomes the edit target if the new list is
                    // long enough. Otherwise the edit target stays the empty view.
                    if (dataGridViewSendList.CurrentCell != null)
                    {
                        int index = dataGridViewSendList.CurrentCell.RowIndex;
                        if (BinDbcView.ListBinMsgView.Count > index)
                        {
                            BinMsgViewIndex = index;
                            BinMsgViewEdit = BinDbcView.ListBinMsgView[index];
                        }
                    }
                    else
                    {
                        BinMsgViewEdit = BinDbcView.ListBinMsgView[0];
                    }
                }
                // RefreshDataGridView resets both row counts, which also makes the right grid show
                // the chosen message's increment rows.
                RefreshDataGridView();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #region 事件

        //语言
        private void InitComBox()
        {
            // Item order matters. RefreshPackCtrol and CtrolToDbc cast directly between
            // SelectedIndex and the DBC enums, so reordering these items changes which values are
            // stored.
            comboBoxCycleType.Items.Clear();
            comboBoxCycleType.Items.Add(Resource.FrameLoop);
            comboBoxCycleType.Items.Add(Resource.PacketLoop);

            colFrameType.Items.Clear();
            colFrameType.Items.Add(Resource.StandardFrame);
            colFrameType.Items.Add(Resource.ExtendFrame);

            colSendType.Items.Clear();
            colSendType.Items.Add(Resource.ManySend);
            colSendType.Items.Add(Resource.CycleSend);

            comboBoxPackSendType.Items.Clear();
            comboBoxPackSendType.Items.Add(Resource.ManySend);
            comboBoxPackSendType.Items.Add(Resource.CycleSend);

            //数据自增相关
            colOrder.Items.Clear();
            colOrder.Items.Add("Motorola");
            colOrder.Items.Add("Intel");

            colAdd.Items.Clear();
            colAdd.Items.Add(Resource.yes);
            colAdd.Items.Add(Resource.no);

            colAddLen.Items.Clear();
            // Offers lengths 1 to 8 by default; dataGridViewAutoAdd_EditingControlShowing narrows
            // the list per row while a length cell is edited.
            for (int i = 0; i < 8; i++)
            {
                colAddLen.Items.Add((i + 1).ToString());
            }
        }

        private void RefreshLanguage()
        {
            colIndex.HeaderText = Resource.index;
            colCheck.HeaderText = Resource.select;
            colMsgName.HeaderText = Resource.Name;
            colFrameSend.HeaderText = Resource.TheNumberOfTransmissions;
            colFrameInterval.HeaderText = Resource.Interval + "(ms)";
            colSendType.HeaderText = Resource.sendType;
            //数据自增相关
            colAddIndex.HeaderText = Resource.index;
            colAdd.HeaderText = Resource.DataIncrement;
            colOrder.HeaderText = Resource.Order;
            colAddStart.HeaderText = Resource.StartByte;
            colAddLen.HeaderText = Resource.ByteLength;
            colAddStep.HeaderText = Resource.IncrementalStep;
            colAddMax.HeaderText = Resource.IncrementalLimit;

            // colMsgID keeps a fixed header, while colData appends "(Hex)" to the localized word.
            colMsgID.HeaderText = "ID(Hex)";
            colFrameType.HeaderText = Resource.FrameType;
            colData.HeaderText = Resource.data + "(Hex)";

            #region 控件相关
            labCanID.Text = Resource.CanID;
            labCycleType.Text = Resource.LoopType;
            labPackSendType.Text = Resource.PackSendType;
            labPackSend.Text = Resource.NumberOfPacketsSent;
            labPackInterval.Text = Resource.PacketInterval + "(ms)";
            labRemark.Text = Resource.remark;
            lblAdjacentInterval.Text = Resource.AdjacentFrameInterval + "(ms)";
            #endregion

            MsgMenuItemDelete.Text = Resource.delete;
            MsgMenuItemClear.Text = Resource.Clear;
            MsgMenuItemSelect.Text = Resource.select;
            MsgMenuItemCancel.Text = Resource.cancel;
            MsgMenuItemSelectAll.Text = Resource.selectAll;
            MsgMenuItemInvertSelect.Text = Resource.InverseSelection;
            MsgMenuItemCopy.Text = Resource.copy;
            MsgMenuItemInsertUp.Text = Resource.InsertUp;
            MsgMenuItemInsertDown.Text = Resource.InsertDown;
            MsgMenuItemPaste.Text = Resource.paste;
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

        #region 整体列表

        #region DataGridView 虚函数

        #region 行号自动编号

        /// <summary>
        /// Read path of the message grid. The row selects the BinMsgView and DbcView.BinSendMsgCol
        /// maps the grid column to a column type; a request outside either range gets no value.
        /// </summary>
        private void dataGridViewSendList_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0
               || e.RowIndex >= BinDbcView.ListBinMsgView.Count
               || e.ColumnIndex >= DbcView.BinSendMsgCol.Length)
            {
                return;
            }
            BinMsgView binMsgView = BinDbcView.ListBinMsgView[e.RowIndex];
            DbcView.ColType colType = DbcView.BinSendMsgCol[e.ColumnIndex];
            switch (colType)
            {
                #region ID
                // The sequence number is computed from the row position rather than stored, so it
                // renumbers itself after inserts and deletes.
                case DbcView.ColType.Index:
                    OnIndex(e);
                    break;
                #endregion

                #region Bool 操作
                // The tick column reads the view's Select flag directly.
                case DbcView.ColType.TrueOrFalse:
                    OnCheck(binMsgView, e);
                    break;
                #endregion

                #region NotHandling
                // Every other column is formatted by DbcView.GetValue for its column type.
                default:
                    e.Value = DbcView.GetValue(colType, binMsgView);
                    break;
                #endregion
            }
            // Whenever a send-count cell is fetched for a row with SendType 1, that cell is made
            // read-only. dataGridViewSendList_CellEnter recomputes this flag and can make the cell
            // editable again.
            if (colType == DbcView.ColType.FrameSend)
            {
                if (binMsgView.SendType == 1)
                {
                    dataGridViewSendList.Rows[e.RowIndex].Cells[colFrameSend.Index].ReadOnly = true;
                }
            }
        }

        #region 操作类型的方法
        private void OnIndex(DataGridViewCellValueEventArgs e)
        {
            // Row 0 shows as "1".
            e.Value = (e.RowIndex + 1).ToString();
        }

        private void OnCheck(BinMsgView MsgViewInfo, DataGridViewCellValueEventArgs e)
        {
            e.Value = MsgViewInfo.Select;
        }
        #endregion

        #endregion

        /// <summary>
        /// Having a DataError handler at all stops the DataGridView from showing its default error
        /// dialog for values the cells cannot format or parse.
        /// </summary>
        private void dataGridViewSendList_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
        #endregion

        #region 数据修改情况

        private void dataGridViewSendList_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Uses the same bounds as the read path, so a push for a row that is no longer in
                // the list is dropped.
                if (e.RowIndex < 0 || e.ColumnIndex < 0
                    || e.RowIndex >= BinDbcView.ListBinMsgView.Count
                    || e.ColumnIndex >= DbcView.BinSendMsgCol.Length)
                {
                    return;
                }
                BinMsgView binMsgView = BinDbcView.ListBinMsgView[e.RowIndex];
                DbcView.ColType colType = DbcView.BinSendMsgCol[e.ColumnIndex];
                switch (colType)
                {
                    #region CheckBox
                    case DbcView.ColType.TrueOrFalse:
                        {
                            SetCheck(binMsgView, e);
                            break;
                        }
                    #endregion

                    #region NotHandling
                    default:
                        // Other columns are parsed and stored by BinMsgView.SetValue for their
                        // column type.
                        binMsgView.SetValue(colType, e.Value);
                        break;
                        #endregion
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #region Check
        private void SetCheck(BinMsgView item, DataGridViewCellValueEventArgs e)
        {
            // e.Value is cast to bool, so this relies on the tick column delivering a boolean.
            if ((bool)e.Value)
            {
                item.Select = true;
            }
            else
            {
                item.Select = false;
            }
        }
        #endregion

        private void dataGridViewSendList_Scroll(object sender, ScrollEventArgs e)
        {
            // Repaints after scrolling so the visible cells are fetched again from the current
            // list.
            dataGridViewSendList.Invalidate();
        }

        private void dataGridViewSendList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            // Changes raised while _isLoading is true are ignored entirely.
            if (!_isLoading)
            {
                // Every committed cell change sets _isChanged. Only edits outside the tick and
                // index columns mark the file unsaved, and FileChanged runs only on the first such
                // edit, because later edits find _isFileChanged already true.
                bool bfileChange = _isFileChanged;
                _isChanged = true;
                if (e.ColumnIndex != colCheck.Index && !bfileChange && e.ColumnIndex != colIndex.Index)
                {
                    FileChanged();
                }
            }
        }

        /// <summary>
        /// 输入值校验
        /// </summary>
        private void dataGridViewSendList_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                // Checks the text still in the editor (EditedFormattedValue) before
                // CellValuePushed stores it; an empty cell is accepted without checks.
                string value = dataGridViewSendList.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue.ToString();
                if (string.IsNullOrWhiteSpace(value))
                {
                    return;
                }
                if (e.ColumnIndex == colMsgName.Index)
                {
                    // Uses the same character set as the column's RegexValue. Setting Cancel keeps
                    // the user in the cell after the message is shown.
                    string str = "^[\u4E00-\u9FA5A-Za-z0-9+-+---_]+$";
                    if (!System.Text.RegularExpressions.Regex.IsMatch(value, str))
                    {
                        MessageBox.Show(Resource.TheInputFormatIsWrongOnlyChineseLettersNumbersAndUnderscoresCanBeInput);
                        e.Cancel = true;
                    }
                }
                else if (e.ColumnIndex == colMsgID.Index)
                {
                    string str = "^[0-9A-Fa-f]+$";
                    if (!System.Text.RegularExpressions.Regex.IsMatch(value, str))
                    {
                        MessageBox.Show(Resource.OnlyInputHexStr);
                        e.Cancel = true;
                    }
                    // IDs above 0x7FF (2047) do not fit the 11-bit standard CAN identifier, so a
                    // row still at FrameType 0 is switched to 1 and its frame-type cell is
                    // repainted. For example, entering 800 (0x800 = 2048) flips the row.
                    UInt32 data = Convert.ToUInt32("0x" + value, 16);
                    if (data > 0x7FF)
                    {
                        if (BinDbcView.ListBinMsgView[e.RowIndex].FrameType == 0)
                        {
                            BinDbcView.ListBinMsgView[e.RowIndex].FrameType = 1;
                            dataGridViewSendList.Invalidate(dataGridViewSendList.GetCellDisplayRectangle(colFrameType.Index, e.RowIndex, false));
                        }
                    }
                }
                else if (e.ColumnIndex == colFrameType.Index)
                {
                    // Choosing the standard frame while the stored ID is above 0x7FF asks the user
                    // first. Yes caps the ID at 0x7FF; No cancels the edit and keeps the old frame
                    // type.
                    UInt32 data = BinDbcView.ListBinMsgView[e.RowIndex].ID;
                    if (value.Equals(Resource.StandardFrame) && data > 0x7FF)
                    {
                        //修正错误id
                        string idStr = data.ToString("X");
                        // The ID shown in the prompt comes from the grid cell when it has a value,
                        // otherwise from the stored ID written in hex.
                        if (dataGridViewSendList.Rows[e.RowIndex].Cells[colMsgID.Index].Value != null)
                        {
                            idStr = dataGridViewSendList.Rows[e.RowIndex].Cells[colMsgID.Index].Value.ToString();
                        }
                        if (MessageBox.Show(string.Format(Resource1.MessageIDInvalid, idStr),
                            Resource.warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            BinDbcView.ListBinMsgView[e.RowIndex].ID = 0x7FF;
                            dataGridViewSendList.Invalidate(dataGridViewSendList.GetCellDisplayRectangle(colMsgID.Index, e.RowIndex, false));
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                    }
                }
                else if (e.ColumnIndex == colFrameSend.Index || e.ColumnIndex == colFrameInterval.Index)
                {
                    // Send count and interval must parse as UInt32, so values above 4294967295 or
                    // with a minus sign are refused and the allowed range is shown.
                    UInt32 data = 0;
                    if (!UInt32.TryParse(value, out data))
                    {
                        MessageBox.Show(string.Format(Resource2.InputRange, UInt32.MinValue, UInt32.MaxValue));
                        e.Cancel = true;
                    }

                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #endregion

        #region 选择item
        private void dataGridViewSendList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clicking a message row makes that message the edit target for the right grid.
                if (e.RowIndex < 0 || e.ColumnIndex < 0 ||
                    e.RowIndex >= BinDbcView.ListBinMsgView.Count)
                {
                    return;
                }
                BinMsgViewIndex = e.RowIndex;
                BinMsgViewEdit = BinDbcView.ListBinMsgView[e.RowIndex];

                //数据递增
                dataGridViewAutoAdd.RowCount = 0;
                // RowCount is first set to 0 so the virtual grid drops every row and fetches
                // again, even when the new message has the same number of increment rows.
                dataGridViewAutoAdd.RowCount = BinMsgViewEdit.ListDataAdd.Count;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        #region 编辑框相关
        #region CurrentCell

        /// <summary>
        /// 将EditingControlShowing的控件换为子控件，便于联动
        /// </summary>
        private LimitTextBox txtBoxCellData;

        /// <summary>
        /// Holds the ID cell's editor while it is open, hooked so that typing an ID above 0x7FF
        /// switches the frame type as the user types; cleared in CellEndEdit.
        /// </summary>
        private LimitTextBox txtBoxCellID;

        /// <summary>
        /// Holds the frame-type cell's editing combo, hooked to cap the ID when the standard frame
        /// is chosen; cleared in CellEndEdit.
        /// </summary>
        private ComboBox comboBoxCellType;

        /// <summary>
        /// 编辑时响应
        /// </summary>
        private void dataGridViewSendList_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // Only the data and ID text cells and the frame-type combo get hooks. DataGridView
                // reuses one editing control per cell type, so each hook added here is removed in
                // dataGridViewSendList_CellEndEdit; without that, handlers would pile up and also
                // fire while other columns are edited. The casts assume these columns edit through
                // a LimitTextBox.
                DataGridViewCell curCell = dataGridViewSendList.CurrentCell;
                DataGridViewRow row = dataGridViewSendList.Rows[curCell.RowIndex];

                if (dataGridViewSendList.CurrentCell is DataGridViewTextBoxCell)
                {
                    if (curCell.ColumnIndex == colData.Index)
                    {
                        // The data cell's editor has its hex text reformatted as it is typed.
                        txtBoxCellData = (LimitTextBox)e.Control;
                        txtBoxCellData.TextChanged += new EventHandler(txtData_TextChanged);
                    }
                    else if (curCell.ColumnIndex == colMsgID.Index)
                    {
                        txtBoxCellID = (LimitTextBox)e.Control;
                        txtBoxCellID.TextChanged += new EventHandler(txtBoxCellID_TextChanged);
                    }
                }
                else if (dataGridViewSendList.CurrentCell is DataGridViewComboBoxCell)
                {
                    if (curCell.ColumnIndex == colFrameType.Index)
                    {
                        comboBoxCellType = (ComboBox)e.Control;
                        comboBoxCellType.SelectionChangeCommitted += new EventHandler(comboBoxCellType_SelectionChangeCommitted);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewSendList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Each hook is detached with a new delegate for the same method. This removes the one
            // added in EditingControlShowing because delegates compare by target and method.
            if (txtBoxCellData != null)
            {
                txtBoxCellData.TextChanged -= new EventHandler(txtData_TextChanged);
                txtBoxCellData = null;
            }

            if (txtBoxCellID != null)
            {
                txtBoxCellID.TextChanged -= new EventHandler(txtBoxCellID_TextChanged);
                txtBoxCellID = null;
            }
            if (comboBoxCellType != null)
            {
                comboBoxCellType.SelectionChangeCommitted -= new EventHandler(comboBoxCellType_SelectionChangeCommitted);
                comboBoxCellType = null;
            }
        }
        #endregion

        #region CheckBox相应
        private void dataGridViewSendList_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                // Commits any edit as soon as the cell turns dirty. A tick-box click therefore
                // updates Select through CellValuePushed and raises CellValueChanged without the
                // user leaving the cell.
                DataGridView dataGridView = sender as DataGridView;
                if (dataGridView.IsCurrentCellDirty)
                {
                    dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        #region 列
        private void dataGridViewSendList_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Entering the send-count cell recomputes its read-only flag from SendType: 1
                // locks the cell, any other value unlocks it.
                if (e.ColumnIndex == colFrameSend.Index)
                {
                    if (e.RowIndex >= BinDbcView.ListBinMsgView.Count)
                    {
                        return;
                    }

                    BinMsgView binMsgView = BinDbcView.ListBinMsgView[e.RowIndex];
                    bool bReadOnly = false;
                    if (binMsgView.SendType == 1)
                    {
                        bReadOnly = true;
                    }
                    dataGridViewSendList.Rows[e.RowIndex].Cells[colFrameSend.Index].ReadOnly = bReadOnly;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        #endregion
        #endregion

        #region 数据自增列表

        #region DataGridView 虚函数

        #region 行号自动编号

        /// <summary>
        /// Read path of the increment grid. Rows come from BinMsgViewEdit.ListDataAdd and columns
        /// map through DbcView.BinSendDataAddCol, so switching BinMsgViewEdit changes what every
        /// row shows.
        /// </summary>
        private void dataGridViewAutoAdd_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0
                    || e.RowIndex >= BinMsgViewEdit.ListDataAdd.Count
                    || e.ColumnIndex >= DbcView.BinSendDataAddCol.Length)
                {
                    return;
                }
                DataAddView dataAdd = BinMsgViewEdit.ListDataAdd[e.RowIndex];
                DbcView.ColType colType = DbcView.BinSendDataAddCol[e.ColumnIndex];
                switch (colType)
                {
                    #region Index
                    // The index column is numbered from the row position, as in the message grid.
                    case DbcView.ColType.Index:
                        OnIndex(e);
                        break;
                    #endregion

                    default:
                        e.Value = DbcView.GetValue(colType, dataAdd);
                        break;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        #endregion

        #region 数据修改情况

        /// <summary>
        /// 数据传输时发送
        /// </summary>
        private void dataGridViewAutoAdd_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0
                    || e.RowIndex >= BinMsgViewEdit.ListDataAdd.Count)
                {
                    return;
                }
                DataAddView dataAdd = BinMsgViewEdit.ListDataAdd[e.RowIndex];
                DbcView.ColType colType = DbcView.BinSendDataAddCol[e.ColumnIndex];

                // DataAddView.SetValue parses and stores the edited value for that column type.
                dataAdd.SetValue(colType, e.Value);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewAutoAdd_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// 滑动滚动条时，去除编辑框（修bug：未响应的鼠标滚动按键导致数据传递时数据不一致），
        /// 还有当只修改数据（不改CheckBox的话）导致的[Invalidate]显示情况
        /// </summary>
        private void dataGridViewAutoAdd_Scroll(object sender, ScrollEventArgs e)
        {
            dataGridViewAutoAdd.Invalidate();
        }

        private void dataGridViewAutoAdd_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            // Unlike the message grid, every change here sets _isFileChanged directly, including
            // changes to the index column. FileChanged, which also refreshes the title, runs only
            // for the first non-index change.
            if (!_isLoading)
            {
                bool bfileChange = _isFileChanged;
                _isFileChanged = true;
                _isChanged = true;
                if (e.ColumnIndex != colAddIndex.Index && !bfileChange)
                {
                    FileChanged();
                }
            }
        }

        /// <summary>
        /// 输入值校验
        /// </summary>
        private void dataGridViewAutoAdd_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                // Only the start-byte, step and limit columns are checked here, and empty text
                // passes.
                DataGridViewRow row = dataGridViewAutoAdd.Rows[e.RowIndex];
                string value = row.Cells[e.ColumnIndex].EditedFormattedValue.ToString();
                if (string.IsNullOrWhiteSpace(value))
                {
                    return;
                }
                // A start byte that would push start plus length past DataAddIndexMax shortens the
                // stored length instead of rejecting the start. For example, with 8 bytes, start 7
                // and length 2 becomes length 1. byte.TryParse leaves 0 on failure, so an
                // unreadable start or length counts as 0.
                if (e.ColumnIndex == colAddStart.Index)
                {
                    string add = string.Empty;
                    if (row.Cells[colAddLen.Index].Value != null)
                    {
                        add = row.Cells[colAddLen.Index].Value.ToString();
                    }
                    if (!string.IsNullOrWhiteSpace(add))
                    {
                        byte addValue = 0;
                        byte.TryParse(add, out addValue);
                        byte value0 = 0;
                        byte.TryParse(value, out value0);
                        if ((value0 + addValue) > DataAddIndexMax)
                        {
                            // The length is written to the model and only the length cell is
                            // repainted, which makes it re-read through CellValueNeeded.
                            BinMsgViewEdit.ListDataAdd[e.RowIndex].Len = (DataAddIndexMax - value0).ToString();
                            dataGridViewAutoAdd.Invalidate(dataGridViewAutoAdd.GetCellDisplayRectangle(colAddLen.Index, e.RowIndex, false));
                        }
                    }
                }
                else if (e.ColumnIndex == colAddStep.Index || e.ColumnIndex == colAddMax.Index)
                {
                    // Step and limit must fit a signed 64-bit integer.
                    long data = 0;
                    if (!long.TryParse(value, out data))
                    {
                        MessageBox.Show(string.Format(Resource2.InputRange, long.MinValue, long.MaxValue));
                        e.Cancel = true;
                    }

                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 离开递增列表时校验当前消息的递增设置
        /// </summary>
        private void dataGridViewAutoAdd_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // CheckDataAddInfo returns an empty string when every row of the edited message is
                // valid; any other text is the problem to show, and Cancel keeps focus in the
                // grid.
                string strValue = CheckDataAddInfo(BinMsgViewEdit);
                if (!string.IsNullOrWhiteSpace(strValue))
                {
                    MessageBox.Show(strValue);
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        #region 编辑框相关
        #region CurrentCell
        /// <summary>
        /// 将EditingControlShowing的控件换为子控件，便于联动
        /// </summary>
        private LimitTextBox txtBoxCellStart;

        /// <summary>
        /// 编辑时响应
        /// </summary>
        private void dataGridViewAutoAdd_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // For the length combo, the editor's items are rebuilt each time as 1 to
                // (DataAddIndexMax − start). For example, start 5 with 8 bytes offers 1 to 3; with
                // no start value the list runs from 1 to DataAddIndexMax.
                DataGridViewCell curCell = dataGridViewAutoAdd.CurrentCell;
                DataGridViewRow row = dataGridViewAutoAdd.Rows[curCell.RowIndex];

                if (dataGridViewAutoAdd.CurrentCell is DataGridViewComboBoxCell)
                {

                    if (curCell.ColumnIndex == colAddLen.Index)
                    {
                        ComboBox comboBoxCell = (ComboBox)e.Control;
                        // The shown text is saved first and put back after the items are rebuilt,
                        // because clearing the items resets the selection.
                        string value = comboBoxCell.Text;

                        string add = string.Empty;
                        if (row.Cells[colAddStart.Index].Value != null)
                        {
                            add = row.Cells[colAddStart.Index].Value.ToString();
                        }
                        int start = 1;
                        int end = DataAddIndexMax;
                        if (!string.IsNullOrWhiteSpace(add))
                        {
                            byte addValue = 0;
                            byte.TryParse(add, out addValue);
                            // A start larger than DataAddIndexMax makes end smaller than start,
                            // which leaves the list empty.
                            end = DataAddIndexMax - addValue;
                        }

                        comboBoxCell.Items.Clear();
                        for (int i = start; i <= end; i++)
                        {
                            comboBoxCell.Items.Add(i.ToString());
                        }
                        comboBoxCell.Text = value;
                    }
                }
                else if (dataGridViewAutoAdd.CurrentCell is DataGridViewTextBoxCell)
                {
                    if (curCell.ColumnIndex == colAddStart.Index)
                    {
                        // The start cell's editor is hooked so the length is cut while typing; the
                        // hook is removed in dataGridViewAutoAdd_CellEndEdit.
                        txtBoxCellStart = (LimitTextBox)e.Control;
                        txtBoxCellStart.TextChanged += new EventHandler(txtStart_TextChanged);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewAutoAdd_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Detaches the start-byte hook for the same reason as in the message grid: the editing
            // control is reused for other text cells.
            if (txtBoxCellStart != null)
            {
                txtBoxCellStart.TextChanged -= new EventHandler(txtStart_TextChanged);
                txtBoxCellStart = null;
            }
        }
        #endregion
        #endregion
        #endregion

        #region 整体列表 右键
        //右键菜单响应
        private void MenuStripMsg_Opening(object sender, CancelEventArgs e)
        {
            // MsgSigEdit.MenuStripIsCancel decides from the sender and _enableEdit whether the
            // menu opens at all.
            if (MsgSigEdit.MenuStripIsCancel(sender, _enableEdit))
            {
                e.Cancel = true;
                return;
            }
            // The paste entries are enabled only once something has been copied, and then as
            // Rs485Edit.GetPasteEnabled decides for this grid.
            if (dicCopyBinMsg == null || dicCopyBinMsg.Count <= 0)
            {
                MsgMenuItemPaste.Enabled = false;
                MsgMenuItemNextLine.Enabled = false;
            }
            else
            {
                MsgMenuItemPaste.Enabled = Rs485Edit.GetPasteEnabled(dataGridViewSendList);
                MsgMenuItemNextLine.Enabled = MsgMenuItemPaste.Enabled;
            }
        }
        private void MsgMenuItemInsertUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }

                // The new message is inserted at the current row, pushing that row down; with no
                // current cell it goes to the top.
                int Index = 0;
                if (dataGridViewSendList != null)
                {
                    if (dataGridViewSendList.CurrentCell != null)
                    {
                        Index = dataGridViewSendList.CurrentCell.RowIndex;
                    }
                }

                // Count >= Index lets Index equal Count, in which case Insert appends.
                if (BinDbcView.ListBinMsgView.Count >= Index)
                {
                    // New messages are built with BinMsgView(true) and get one default increment
                    // row: start byte 0, length 1, step 1.
                    BinDbcView.ListBinMsgView.Insert(Index, new BinMsgView(true));
                    BinMsgViewEdit = BinDbcView.ListBinMsgView[Index];
                    BinMsgViewIndex = Index;

                    DataAddView data = new DataAddView();
                    data.StartByte = "0";
                    data.Len = "1";
                    data.StepLen = "1";
                    BinMsgViewEdit.ListDataAdd.Insert(0, data);

                    // After the refresh, the new row and its first increment row become current,
                    // so both grids point at the inserted message.
                    RefreshDataGridView();
                    dataGridViewSendList.CurrentCell = dataGridViewSendList.Rows[Index].Cells[0];
                    dataGridViewAutoAdd.CurrentCell = dataGridViewAutoAdd.Rows[0].Cells[0];
                }
                // Inserting marks both the file and IsChanged as changed.
                FileChanged();
                _isChanged = true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MsgMenuItemInsertDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }

                int Index = 0;
                if (dataGridViewSendList != null)
                {
                    if (dataGridViewSendList.CurrentCell != null)
                    {
                        Index = dataGridViewSendList.CurrentCell.RowIndex;
                    }
                }


                // Inserting below puts the message after the current row. On an empty list it goes
                // to index 0; with rows but no current cell it goes to index 1.
                if (BinDbcView.ListBinMsgView.Count == 0)
                {
                    Index = 0;
                }
                else
                {
                    Index += 1;
                }

                BinDbcView.ListBinMsgView.Insert(Index, new BinMsgView(true));
                BinMsgViewEdit = BinDbcView.ListBinMsgView[Index];
                BinMsgViewIndex = Index;

                DataAddView data = new DataAddView();
                data.StartByte = "0";
                data.Len = "1";
                data.StepLen = "1";
                BinMsgViewEdit.ListDataAdd.Insert(0, data);

                RefreshDataGridView();
                dataGridViewSendList.CurrentCell = dataGridViewSendList.Rows[Index].Cells[0];

                dataGridViewAutoAdd.CurrentCell = dataGridViewAutoAdd.Rows[0].Cells[0];

                FileChanged();
                _isChanged = true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MsgMenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }

                // Deletion is confirmed first; any answer other than Yes leaves the list
                // untouched.
                if (MessageBox.Show(Resource.makeSureDelete, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                    != DialogResult.Yes)
                {
                    return;
                }
                // Rs485Edit.GetDataGridView resolves the grid from the menu item; when it returns
                // null the message grid is used.
                DataGridView dataGridView = Rs485Edit.GetDataGridView(sender);
                if (dataGridView == null)
                {
                    dataGridView = dataGridViewSendList;
                }
                // Each selected row is removed from the list and from the grid by the same key.
                // The two stay aligned only if the keys arrive in an order where earlier removals
                // do not shift later keys, such as highest first.
                foreach (KeyValuePair<int, DataGridViewRow> item in NetCommWnd.GetSelectRow(dataGridView, false))
                {
                    BinDbcView.ListBinMsgView.RemoveAt(item.Key);
                    dataGridView.Rows.RemoveAt(item.Key);
                }
                // The row that is current after removal becomes the edit target. If that row is
                // past the end, the previous edit target is kept; an emptied list gets a fresh
                // empty BinMsgView.
                int Index = 0;
                BinMsgViewIndex = 0;
                if (dataGridView != null)
                {
                    if (dataGridView.CurrentCell != null)
                    {
                        Index = dataGridView.CurrentCell.RowIndex;
                    }
                }

                if (BinDbcView.ListBinMsgView.Count > Index)
                {
                    BinMsgViewIndex = Index;
                    BinMsgViewEdit = BinDbcView.ListBinMsgView[Index];
                }

                if (BinDbcView.ListBinMsgView.Count == 0)
                {
                    BinMsgViewEdit = new BinMsgView(false);
                }

                RefreshDataGridView();

                FileChanged();
                _isChanged = true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }


        private void MsgMenuItemSelect_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }
                // Ticks the selected rows. IsChanged is set only when a row was not already
                // ticked; tick changes never mark the file unsaved.
                var dataGridView = Rs485Edit.GetDataGridView(sender);
                if (dataGridView == null)
                {
                    return;
                }
                foreach (var item in NetCommWnd.GetSelectRow(dataGridView, true))
                {
                    BinMsgView msgView = BinDbcView.ListBinMsgView[item.Key];
                    if (!msgView.Select)
                    {
                        _isChanged = true;
                    }
                    msgView.Select = true;
                }
                // RefreshEdit drops any tick still being edited, and Invalidate makes the grid
                // fetch the new Select values.
                dataGridView.RefreshEdit();
                dataGridView.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MsgMenuItemSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }
                // Ticks every message in the list, not only the selected rows; IsChanged is set
                // only if some message was unticked.
                foreach (var item in BinDbcView.ListBinMsgView)
                {
                    if (!item.Select)
                    {
                        _isChanged = true;
                    }
                    item.Select = true;
                }
                dataGridViewSendList.RefreshEdit();
                dataGridViewSendList.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MsgMenuItemInvertSelect_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }
                // Inverting sets IsChanged every time, even on an empty list.
                foreach (var item in BinDbcView.ListBinMsgView)
                {
                    item.Select = !item.Select;
                }
                _isChanged = true;
                dataGridViewSendList.RefreshEdit();
                dataGridViewSendList.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        private void MsgMenuItemCancel_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }
                var dataGridView = Rs485Edit.GetDataGridView(sender);
                if (dataGridView == null)
                {
                    return;
                }
                // Unticks the selected rows; IsChanged is set only when a tick is actually
                // removed.
                foreach (var item in NetCommWnd.GetSelectRow(dataGridView, true))
                {
                    BinMsgView msgView = BinDbcView.ListBinMsgView[item.Key];
                    if (msgView.Select)
                    {
                        _isChanged = true;
                    }
                    msgView.Select = false;
                }
                dataGridView.RefreshEdit();
                dataGridView.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MsgMenuItemCopy_Click(object sender, EventArgs e)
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
                    dataGridView = dataGridViewSendList;
                }
                // The selected row indexes form the copy; an empty selection keeps the previous
                // copy.
                List<int> listIndex = NetCommWnd.GetSelectRow(dataGridView, true).Keys.ToList();
                if (listIndex.Count <= 0)
                {
                    return;
                }
                // Only one entry is ever stored, and its key records whether the indexes are
                // contiguous. For example, rows 2, 3, 4 give 2+3−1 = 4, equal to the last index,
                // so true; rows 2 and 4 give 3, not 4, so false.
                dicCopyBinMsg.Clear();
                bool bCol = true;
                if (listIndex.Count > 1)

                {
                    if (listIndex.First() + listIndex.Count - 1 != listIndex.Last())
                    {
                        bCol = false;
                    }
                }
                dicCopyBinMsg[bCol] = new List<BinMsgView>();
                foreach (int Index in listIndex)
                {
                    // Each copied message is stored as the result of its Clone(), and paste clones
                    // it again.
                    dicCopyBinMsg[bCol].Add(BinDbcView.ListBinMsgView[Index].Clone());
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MsgMenuItemPaste_Click(object sender, EventArgs e)
        {
            if (!_enableEdit)
            {
                return;
            }
            // Plain paste starts at the first selected row.
            MessagePaste(dataGridViewSendList);
        }

        private void MsgMenuItemNextLine_Click(object sender, EventArgs e)
        {
            if (!_enableEdit)
            {
                return;
            }
            // Next-line paste starts right after the last selected row.
            MessagePaste(dataGridViewSendList, false);
        }

        public void MessagePaste(DataGridView dataGridView, bool bCurrent = true)
        {
            try
            {
                // Paste overwrites rows from start onward and appends once it runs past the end.
                // For example, three copied messages pasted at row 5 of a six-row list replace row
                // 5 and append rows 6 and 7.
                List<int> listIndex = NetCommWnd.GetSelectRow(dataGridView, true).Keys.ToList();
                if (listIndex.Count <= 0 || dicCopyBinMsg == null || dicCopyBinMsg.Count <= 0)
                {
                    return;
                }

                int start = listIndex.First();
                if (!bCurrent)
                {
                    start = listIndex.Last() + 1;
                }

                // Whatever the contiguity key says, the single stored list is pasted in its stored
                // order, so gaps in the original selection are closed up.
                int count = dicCopyBinMsg.First().Value.Count;

                // start is at most Count, because the last selected index is below Count, so
                // appending always continues the list without gaps.
                int maxIndex = start + count - 1;
                for (int loop1 = start, loop2 = 0; loop1 <= maxIndex; loop1++, loop2++)
                {
                    if (BinDbcView.ListBinMsgView.Count > loop1)
                    {
                        BinDbcView.ListBinMsgView[loop1] = dicCopyBinMsg.First().Value[loop2].Clone();
                    }
                    else
                    {
                        BinDbcView.ListBinMsgView.Add(dicCopyBinMsg.First().Value[loop2].Clone());
                    }
                }

                // The last pasted message becomes the edit target, and the pasted rows are left
                // selected with the last one current.
                BinMsgViewEdit = BinDbcView.ListBinMsgView[maxIndex];
                RefreshDataGridView();

                dataGridView.CurrentCell = dataGridView.Rows[maxIndex].Cells[0];

                for (int Index = start; Index <= maxIndex; Index++)
                {
                    dataGridView.Rows[Index].Selected = true;
                }

                FileChanged();
                _isChanged = true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MsgMenuItemClear_Click(object sender, EventArgs e)
        {
            // Empties the whole message list and resets the edit target to an empty view, then
            // marks the file changed.
            BinDbcView.ListBinMsgView.Clear();
            BinMsgViewEdit = new BinMsgView(false);
            BinMsgViewIndex = 0;

            RefreshDataGridView();
            FileChanged();
            _isChanged = true;
        }
        #endregion

        #region 数据自增 右键
        //右键菜单响应
        private void MenuStripDataAdd_Opening(object sender, CancelEventArgs e)
        {
            // Unlike the message menu, this one checks _enableEdit itself, and it also refuses to
            // open when the click lands on the column headers.
            if (!_enableEdit)
            {
                e.Cancel = true;
                return;
            }
            //是否存在点击的位置，点击的是列，无需操作
            ContextMenuStrip menu = sender as ContextMenuStrip;
            if (menu == null)
            {
                return;
            }
            DataGridView dataGridView = menu.SourceControl as DataGridView;
            if (dataGridView == null)
            {
                return;
            }
            // The mouse position is converted to grid coordinates; anything above
            // ColumnHeadersHeight counts as a header click.
            if (dataGridView.PointToClient(Control.MousePosition).Y < dataGridView.ColumnHeadersHeight)
            {
                e.Cancel = true;
                return;
            }
            if (dicCopyDataAdd == null || dicCopyDataAdd.Count <= 0)
            {
                MenuItemPaste.Enabled = false;
                MenuItemNextLine.Enabled = false;
            }
            else
            {
                MenuItemPaste.Enabled = Rs485Edit.GetPasteEnabled(dataGridView);
                MenuItemNextLine.Enabled = MenuItemPaste.Enabled;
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
                // Inserts an empty DataAddView at the current increment row, or at the top when no
                // cell is current. Unlike a message insert, the new row gets no default start,
                // length or step.
                int Index = 0;
                if (dataGridViewAutoAdd != null)
                {
                    if (dataGridViewAutoAdd.CurrentCell != null)
                    {
                        Index = dataGridViewAutoAdd.CurrentCell.RowIndex;
                    }
                }

                if (BinMsgViewEdit.ListDataAdd.Count >= Index)
                {
                    BinMsgViewEdit.ListDataAdd.Insert(Index, new DataAddView());

                    // RowCount is reset through 0 so the virtual grid fetches every row again.
                    dataGridViewAutoAdd.RowCount = 0;
                    dataGridViewAutoAdd.RowCount = BinMsgViewEdit.ListDataAdd.Count;
                    dataGridViewAutoAdd.CurrentCell = dataGridViewAutoAdd.Rows[Index].Cells[0];
                }
                FileChanged();
                _isChanged = true;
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

                int Index = 0;
                if (dataGridViewAutoAdd != null)
                {
                    if (dataGridViewAutoAdd.CurrentCell != null)
                    {
                        Index = dataGridViewAutoAdd.CurrentCell.RowIndex;
                    }
                }

                // Inserting below uses the same index rules as the message menu: after the current
                // row, or index 0 on an empty list.
                if (BinMsgViewEdit.ListDataAdd.Count == 0)
                {
                    Index = 0;
                }
                else
                {
                    Index += 1;
                }

                BinMsgViewEdit.ListDataAdd.Insert(Index, new DataAddView());

                dataGridViewAutoAdd.RowCount = 0;
                dataGridViewAutoAdd.RowCount = BinMsgViewEdit.ListDataAdd.Count;
                dataGridViewAutoAdd.CurrentCell = dataGridViewAutoAdd.Rows[Index].Cells[0];

                FileChanged();
                _isChanged = true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }

                if (MessageBox.Show(Resource.makeSureDelete, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                    != DialogResult.Yes)
                {
                    return;
                }
                // Falls back to the increment grid when the sender's grid cannot be resolved. The
                // removals rely on the same key order as message delete.
                DataGridView dataGridView = Rs485Edit.GetDataGridView(sender);
                if (dataGridView == null)
                {
                    dataGridView = dataGridViewAutoAdd;
                }
                foreach (KeyValuePair<int, DataGridViewRow> item in NetCommWnd.GetSelectRow(dataGridView, false))
                {
                    BinMsgViewEdit.ListDataAdd.RemoveAt(item.Key);
                    dataGridView.Rows.RemoveAt(item.Key);
                }

                // RowCount is rebuilt from the list after the removals so the grid matches
                // ListDataAdd.
                dataGridView.RowCount = 0;
                dataGridView.RowCount = BinMsgViewEdit.ListDataAdd.Count;
                //若是一定时间内频繁删除且只删除一个的情况，会出现不及时更新的情况，所以进行刷新
                FileChanged();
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
                    dataGridView = dataGridViewAutoAdd;
                }
                // Uses the same contiguity key and Clone() as message copy, but on
                // BinMsgViewEdit's increment rows. The copy lives on the form, so it can be pasted
                // after switching to another message.
                List<int> listIndex = NetCommWnd.GetSelectRow(dataGridView, true).Keys.ToList();
                if (listIndex.Count <= 0)
                {
                    return;
                }
                dicCopyDataAdd.Clear();
                bool bCol = true;
                if (listIndex.Count > 1)

                {
                    if (listIndex.First() + listIndex.Count - 1 != listIndex.Last())
                    {
                        bCol = false;
                    }
                }
                dicCopyDataAdd[bCol] = new List<DataAddView>();
                foreach (int Index in listIndex)
                {
                    dicCopyDataAdd[bCol].Add(BinMsgViewEdit.ListDataAdd[Index].Clone());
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
                // Pastes at the first selected increment row of the grid the menu was opened on.
                DataGridView dataGridView = Rs485Edit.GetDataGridView(sender);
                DataAddPaste(dataGridView);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemNextLine_Click(object sender, EventArgs e)
        {
            if (!_enableEdit)
            {
                return;
            }
            // Next-line paste always targets dataGridViewAutoAdd.
            DataAddPaste(dataGridViewAutoAdd, false);
        }

        public void DataAddPaste(DataGridView dataGridView, bool bCurrent = true)
        {
            try
            {
                // Works like MessagePaste, but on BinMsgViewEdit.ListDataAdd. For example, two
                // copied rows pasted at index 0 of a one-row list replace row 0 and append row 1.
                List<int> listIndex = NetCommWnd.GetSelectRow(dataGridView, true).Keys.ToList();
                if (listIndex.Count <= 0 || dicCopyDataAdd == null || dicCopyDataAdd.Count <= 0)
                {
                    return;
                }

                int start = listIndex.First();
                if (!bCurrent)
                {
                    start = listIndex.Last() + 1;
                }

                int count = dicCopyDataAdd.First().Value.Count;

                int maxIndex = start + count - 1;
                for (int loop1 = start, loop2 = 0; loop1 <= maxIndex; loop1++, loop2++)
                {
                    if (BinMsgViewEdit.ListDataAdd.Count > loop1)
                    {
                        BinMsgViewEdit.ListDataAdd[loop1] = dicCopyDataAdd.First().Value[loop2].Clone();
                    }
                    else
                    {
                        BinMsgViewEdit.ListDataAdd.Add(dicCopyDataAdd.First().Value[loop2].Clone());
                    }
                }

                dataGridView.RowCount = 0;
                dataGridView.RowCount = BinMsgViewEdit.ListDataAdd.Count;

                dataGridView.CurrentCell = dataGridView.Rows[maxIndex].Cells[0];

                for (int Index = start; Index <= maxIndex; Index++)
                {
                    dataGridView.Rows[Index].Selected = true;
                }

                FileChanged();
                _isChanged = true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemClear_Click(object sender, EventArgs e)
        {
            // Removes every increment row of the edited message only; other messages keep theirs.
            BinMsgViewEdit.ListDataAdd.Clear();
            RefreshDataGridView();
            FileChanged();
        }
        #endregion

        #region 文件操作
        public void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                // Stops when the user chose to save and the save did not complete.
                if (!CheckDbcSave())
                {
                    return;
                }

                // A blank DBC replaces the list and the header values. The file counts as
                // unchanged afterwards, although IsChanged is set.
                DBC dbc = new DBC();
                InitDataGridView(dbc);
                RefreshPackCtrol(dbc);
                _isChanged = true;
                _isFileChanged = false;
                RefreshTitle();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        public void btnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CheckDbcSave())
                {
                    return;
                }

                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "*.xml|*.xml";
                // The last used folder is read from the ini file's DefaultDir/BinData entry and is
                // used only if it still exists.
                string datapath = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "BinData", "", 1024);
                if (!string.IsNullOrWhiteSpace(datapath) && Directory.Exists(datapath))
                {
                    openFileDialog.InitialDirectory = datapath;
                }
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The chosen folder is written back before loading, so it is remembered even
                    // when the file fails to load.
                    IniFile.WriteDocuments("BTS.ini", "DefaultDir", "BinData", Path.GetDirectoryName(openFileDialog.FileName));
                    DBC dbc = XmlDBC.LoadFile(openFileDialog.FileName);
                    // Only files whose sendType is DBC.Type.ID are accepted; anything else, or a
                    // failed load, shows an error and changes nothing.
                    if (dbc == null || dbc.sendType != DBC.Type.ID)
                    {
                        MessageBox.Show(Resource.FailedToLoadCANBinaryFile);
                        return;
                    }

                    InitDataGridView(dbc);
                    // Every message of an opened file is ticked.
                    MsgMenuItemSelectAll_Click(sender, e);

                    // _isLoading wraps the header refresh so its TextChanged events do not mark
                    // the just-opened file as changed.
                    _isLoading = true;
                    RefreshPackCtrol(dbc);
                    _isLoading = false;

                    _isFileChanged = false;
                    RefreshTitle();
                    _isChanged = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        public void btnSave_Click(object sender, EventArgs e)
        {
            OnDbcSave();
        }

        public void btnSaveAs_Click(object sender, EventArgs e)
        {
            OnDbcSave(true);
        }

        /// <summary>
        /// 退出时如果进行了文件更改则进行保存提问
        /// </summary>
        private bool CheckDbcSave()
        {
            // Returns false only when the user chose to save and OnDbcSave failed or was
            // cancelled. When there are no unsaved changes, or the user answers No, it returns
            // true.
            if (!_isFileChanged)
            {
                return true;
            }
            //是否保存文件
            if (MessageBox.Show(Resource.CANBinaryFileHasChangedWhetherToSave, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                != DialogResult.Yes)
            {
                return true;
            }
            if (!OnDbcSave())
            {
                return false;
            }
            return true;
        }

        private bool OnDbcSave(bool bSaveAs = false)
        {
            try
            {
                // A file dialog is shown for Save As or when no path is known yet. Cancelling it
                // returns false, which keeps a closing form open.
                if (bSaveAs || string.IsNullOrWhiteSpace(_Path))
                {
                    SaveFileDialog saveFileDialog = new SaveFileDialog();

                    string datapath = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "BinData", "", 1024);
                    if (!string.IsNullOrWhiteSpace(datapath) && Directory.Exists(datapath))
                    {
                        saveFileDialog.InitialDirectory = datapath;
                    }
                    saveFileDialog.Filter = "*.xml|*.xml";
                    saveFileDialog.Title = Resource.save;
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        _Path = saveFileDialog.FileName;
                        IniFile.WriteDocuments("BTS.ini", "DefaultDir", "BinData", Path.GetDirectoryName(saveFileDialog.FileName));
                    }
                    else
                    {
                        return false;
                    }
                }
                // EndEdit commits any cell still being edited in both grids, so values still being
                // typed are included in the saved DBC.
                dataGridViewAutoAdd.EndEdit();
                dataGridViewSendList.EndEdit();
                //重组dbc
                DBC dbc = new DBC();
                // CtrolToDbc shows its own validation message. A failed check aborts the save and
                // leaves the file marked changed.
                if (!CtrolToDbc(dbc))
                {
                    return false;
                }

                // The producer string combines the form's ProductVersion with fixed text.
                string producedVersion = string.Format("BTS Client {0}({1})(R3)", this.ProductVersion.ToString(), "2021.07.02");
                // No path is passed here; CtrolToDbc has already copied _Path into
                // dbc.DBCFilePath.
                XmlDBC.SaveFile(dbc, producedVersion, 1);

                // Only a completed save clears the unsaved flag and the title asterisk.
                _isFileChanged = false;
                RefreshTitle();
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 选择项的dbc
        /// </summary>
        /// <param name="dbc"></param>
        /// <returns></returns>
        public bool CtrolToDbc(DBC dbc, bool bOnlySelect = false)
        {
            try
            {
                // The message checks run first, and the increment checks run only when those pass,
                // so only the first problem found is reported.
                string TxtValue = CheckMsg();
                if (string.IsNullOrWhiteSpace(TxtValue))
                {
                    TxtValue = CheckAllDataAddInfo();
                }
                if (!string.IsNullOrWhiteSpace(TxtValue))
                {
                    MessageBox.Show(TxtValue);
                    return false;
                }

                //DataGridView中的数据
                BinDbcView.BinMsgViewSetDbc(dbc, bOnlySelect);

                // UInt32.TryParse sets result to 0 when the text does not parse, so an empty field
                // is stored as 0 instead of keeping the previous field's value.
                UInt32 result = 0;
                //dbc的命名输入框 
                //名字不需要
                dbc.DBCFilePath = _Path;

                UInt32.TryParse(txtCanID.Text, out result);
                dbc.CanID = result;
                UInt32.TryParse(txtPackSend.Text, out result);
                dbc.SendNum = result;
                UInt32.TryParse(txtPackInterval.Text, out result);
                dbc.Interval = result;
                // Combo indexes are cast straight to DBC.CycleType and DBC.SendMode, which relies
                // on the item order set in InitComBox.
                dbc.CycleMode = (DBC.CycleType)(byte)comboBoxCycleType.SelectedIndex;
                dbc.PackSend = (DBC.SendMode)(byte)comboBoxPackSendType.SelectedIndex;
                dbc.Remark = txtRemark.Text;
                // Every DBC built here is marked as the ID send type, which is the type
                // btnOpen_Click requires when loading.
                dbc.sendType = DBC.Type.ID;

                UInt32.TryParse(txtAdjacentInterval.Text, out result);
                dbc.AdjacentInterval = result;
                dbc.IsCanFD = checkBoxCanFD.Checked;
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 检查整体列表里面的id和循环发送是否都不为0
        /// </summary>
        public string CheckMsg()
        {
            string value = string.Empty;
            try
            {
                // Returns the first problem only. A row with ID 0 is reported before a row with
                // empty data, rows are numbered from 1, and an empty string means every row
                // passed.
                int index = BinDbcView.ListBinMsgView.FindIndex(p => p.ID == 0x0);
                if (index != -1)
                {
                    value = string.Format(Resource2.LineIs0, colMsgID.HeaderText, index + 1);
                    return value;
                }

                index = BinDbcView.ListBinMsgView.FindIndex(p => string.IsNullOrWhiteSpace(p.strData));
                if (index != -1)
                {
                    value = string.Format(Resource2.LineIsEmpty, colData.HeaderText, index + 1);
                }
                return value;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return value;
            }
        }

        /// <summary>
        /// 检查是否数据递增的相关数值设置是否合法
        /// </summary>
        /// <returns></returns>
        public string CheckAllDataAddInfo()
        {
            string strValue = string.Empty;
            try
            {
                // Stops at the first message whose increment rows fail and reports that message's
                // row number in the list, counted from 1.
                int loopIndex = 0;
                foreach (var add in BinDbcView.ListBinMsgView)
                {
                    string addValue = CheckDataAddInfo(add);
                    if (!string.IsNullOrWhiteSpace(addValue))
                    {
                        strValue = string.Format(Resource2.MessageListLine, loopIndex + 1, addValue);
                        return strValue;
                    }
                    loopIndex++;
                }
                return strValue;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return strValue;
            }
        }

        /// <summary>
        /// 检查是否数据递增的相关数值设置是否合法
        /// </summary>
        /// <param name="msgView"></param>
        /// <returns></returns>
        public string CheckDataAddInfo(BinMsgView msgView)
        {
            string strValue = string.Empty;
            try
            {
                // dicIndex maps each checked row's number, counted from 1, to the byte indexes
                // returned by its GetAddIndex, so each new row is compared against all earlier
                // rows. For example, if row 1 covers bytes 0 and 1 and row 2 covers byte 1, the
                // message names rows 1 and 2.
                Dictionary<int, List<UInt32>> dicIndex = new Dictionary<int, List<uint>>();
                for (int loopAdd = 0; loopAdd < msgView.ListDataAdd.Count; loopAdd++)
                {
                    // Start byte, length and step must all be non-blank; the limit column is not
                    // checked here.
                    if (string.IsNullOrWhiteSpace(msgView.ListDataAdd[loopAdd].StartByte))
                    {
                        strValue = string.Format(Resource2.RowOfTheDataIncrementListIsEmpty, loopAdd + 1, colAddStart.HeaderText);
                        return strValue;
                    }
                    if (string.IsNullOrWhiteSpace(msgView.ListDataAdd[loopAdd].Len))
                    {
                        strValue = string.Format(Resource2.RowOfTheDataIncrementListIsEmpty, loopAdd + 1, colAddLen.HeaderText);
                        return strValue;
                    }
                    if (string.IsNullOrWhiteSpace(msgView.ListDataAdd[loopAdd].StepLen))
                    {
                        strValue = string.Format(Resource2.RowOfTheDataIncrementListIsEmpty, loopAdd + 1, colAddStep.HeaderText);
                        return strValue;
                    }
                    List<UInt32> index = msgView.ListDataAdd[loopAdd].GetAddIndex();
                    foreach (UInt32 add in index)
                    {
                        foreach (KeyValuePair<int, List<UInt32>> indexValue in dicIndex)
                        {
                            if (indexValue.Value.Contains(add))
                            {
                                strValue = string.Format(Resource2.ThereAreRepeatedIncrementBytesInRowsAndOfTheDataIncrementList,
                                    indexValue.Key, loopAdd + 1);
                                return strValue;
                            }
                        }
                    }
                    // A row's indexes are recorded only after it passes, so a row is never
                    // compared with itself.
                    dicIndex[loopAdd + 1] = new List<uint>();
                    dicIndex[loopAdd + 1].AddRange(index);
                }
                return strValue;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return strValue;
            }
        }

        #endregion

        #region 控件响应
        private void checkBoxCanFD_CheckedChanged(object sender, EventArgs e)
        {
            // The limits below change even while loading; only the file-changed marking is
            // skipped.
            if (!_isLoading)
            {
                FileChanged();
            }
            // Checked: start byte 0 to 63, up to 256 characters of data text, 64 bytes. Unchecked:
            // start byte 0 to 7, 32 characters, 8 bytes.
            if (checkBoxCanFD.Checked)
            {
                colAddStart.Max = 63;
                colData.MaxInputLength = 256;
                DataAddIndexMax = 64;
            }
            else
            {
                colAddStart.Max = 7;
                colData.MaxInputLength = 32;
                DataAddIndexMax = 8;
            }
        }

        private void txt_TextChanged(object sender, EventArgs e)
        {
            // Shared by the header inputs, so any user edit there marks the file as changed.
            if (!_isLoading)
            {
                FileChanged();
            }
        }
        //输入超过0x7FF时修改类型
        private void txtBoxCellID_TextChanged(object sender, EventArgs e)
        {
            try
            {
                LimitTextBox from = sender as LimitTextBox;
                if (from == null)
                {
                    return;
                }
                // Text that is empty, longer than 8 characters or not hex counts as 0 and never
                // triggers the switch.
                string value = from.Text;
                UInt32 data = 0;
                if (!string.IsNullOrWhiteSpace(value) && 
                    value.Length<=8 && 
                    System.Text.RegularExpressions.Regex.IsMatch(value, "^[0-9A-Fa-f]+$"))
                {
                    data = Convert.ToUInt32("0x" + value, 16);
                }
                // Above 0x7FF, a row whose frame cell still shows the standard-frame text is
                // switched to FrameType 1 as the user types, without asking. For example, typing
                // "800" flips it at the third digit.
                if (data > 0x7FF)
                {
                    int column = dataGridViewSendList.CurrentCell.ColumnIndex;
                    int row = dataGridViewSendList.CurrentCell.RowIndex;
                    DataGridViewRow hitRow = dataGridViewSendList.Rows[row];
                    //变成扩帧
                    //未做修正alert提示
                    string frameValue = string.Empty;
                    if (hitRow.Cells[colFrameType.Index].Value != null)
                    {
                        frameValue = hitRow.Cells[colFrameType.Index].Value.ToString();
                    }
                    if (frameValue.Equals(Resource.StandardFrame))
                    {
                        BinDbcView.ListBinMsgView[row].FrameType = 1;
                        dataGridViewSendList.Invalidate(dataGridViewSendList.GetCellDisplayRectangle(colFrameType.Index, row, false));
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void txtData_TextChanged(object sender, EventArgs e)
        {
            try
            {
                LimitTextBox from = sender as LimitTextBox;
                if (from == null)
                {
                    return;
                }
                // SelectionStart is the caret position in the raw text. The text before it is
                // reformatted on its own to find where the caret belongs in the reformatted whole.
                int index = from.SelectionStart;//返回值对应当前cell的内容长度
                string curValue = DBCMessage.GetHexEmptyHexStr(from.Text.Substring(0, index));
                string nextValue = from.Text.Substring(index);
                string textValue = DBCMessage.GetHexEmptyHexStr(from.Text);

                // The caret goes to the length of the reformatted prefix, plus 2 when that length
                // is even and non-zero and text follows the caret. For example, a 4-character
                // prefix with text after it puts the caret at 6.
                index = curValue.Length;
                if (index > 0 && index % 2 == 0 && !string.IsNullOrWhiteSpace(nextValue))
                {
                    index += 2;
                }
                // Setting Text moves the caret, so SelectionStart is restored right after.
                from.Text = textValue;
                from.SelectionStart = index;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 将播发方式类型修改为不显示列，控件隐藏
        /// </summary>
        private void comboBoxCycleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing the packet-loop entry hides the per-message send type, interval and count
            // columns and shows the packet settings panel; any other choice does the reverse.
            bool value = true;
            if (comboBoxCycleType.Text.Equals(Resource.PacketLoop))
            {
                value = false;
            }
            colSendType.Visible = value;
            colFrameInterval.Visible = value;
            colFrameSend.Visible = value;

            panelPack.Visible = !value;
        }

        private void txtStart_TextChanged(object sender, EventArgs e)
        {
            try
            {
                LimitTextBox from = sender as LimitTextBox;
                if (from == null)
                {
                    return;
                }
                // Runs the same start-byte check as dataGridViewAutoAdd_CellValidating, but on
                // every keystroke. For example, typing 6 with length 4 and 8 bytes sets the length
                // to 2.
                int curIndex = dataGridViewAutoAdd.CurrentCell.ColumnIndex;
                int row = dataGridViewAutoAdd.CurrentCell.RowIndex;
                DataGridViewRow hitRow = dataGridViewAutoAdd.Rows[row];
                //起始位置加上长度，则要检测是否超出总长
                if (curIndex == colAddStart.Index)
                {
                    string start = from.Text;
                    byte startValue = 0;
                    byte.TryParse(start, out startValue);

                    string add = string.Empty;
                    if (hitRow.Cells[colAddLen.Index].Value != null)
                    {
                        add = hitRow.Cells[colAddLen.Index].Value.ToString();
                    }
                    byte addValue = 0;
                    byte.TryParse(add, out addValue);

                    if ((startValue + addValue) > DataAddIndexMax)
                    {
                        // Here the length is written through the grid cell, which in virtual mode
                        // reaches the model through CellValuePushed.
                        hitRow.Cells[colAddLen.Index].Value = (DataAddIndexMax - startValue).ToString();
                        dataGridViewAutoAdd.Invalidate(dataGridViewAutoAdd.GetCellDisplayRectangle(colAddLen.Index, row, false));
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        private void comboBoxCellType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                // Choosing the standard frame in the open combo caps an ID above 0x7FF at 0x7FF at
                // once, without the confirmation asked in dataGridViewSendList_CellValidating. An
                // ID that is not 1 to 8 hex digits counts as 0 and is left alone.
                ComboBox from = (ComboBox)sender;
                int curIndex = dataGridViewSendList.CurrentCell.ColumnIndex;
                int row = dataGridViewSendList.CurrentCell.RowIndex;
                DataGridViewRow hitRow = dataGridViewSendList.Rows[row];
                //变成扩帧
                if (curIndex == colFrameType.Index && from.Text.Equals(Resource.StandardFrame))
                {
                    string id = string.Empty;
                    if (hitRow.Cells[colMsgID.Index].Value != null)
                    {
                        id = hitRow.Cells[colMsgID.Index].Value.ToString();
                    }
                    UInt32 data = 0;
                    if (!string.IsNullOrWhiteSpace(id) &&
                        id.Length <= 8 &&
                        System.Text.RegularExpressions.Regex.IsMatch(id, "^[0-9A-Fa-f]+$"))
                    {
                        data = Convert.ToUInt32("0x" + id, 16);
                    }
                    if (data > 0x7FF)
                    {
                        BinDbcView.ListBinMsgView[row].ID = 0x7FF;
                        dataGridViewSendList.Invalidate(dataGridViewSendList.GetCellDisplayRectangle(colMsgID.Index, row, false));
                    }
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// 如果从调整界面进入该界面，则不需要关闭当前窗口按键
        /// </summary>
        public bool btnOk_Click()
        {
            try
            {
                // Commits pending cell edits in both grids before they are read.
                dataGridViewAutoAdd.EndEdit();
                dataGridViewSendList.EndEdit();

                //dbc的角度，发送就一个词
                BinDbc = new DBC();
                // Only ticked messages are taken (bOnlySelect), and every validation message from
                // CtrolToDbc still applies.
                if (!CtrolToDbc(BinDbc, true))
                {
                    return false;
                }
                // A CAN interface of 0 is refused once any message is ticked; with no ticked
                // messages it passes.
                if (BinDbc.CanID == 0 && BinDbc.messages.Count > 0)
                {
                    string str = Resource.CanIDNoSet;
                    LogFile.LogHit(str);
                    MessageBox.Show(str, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                // In CtrlBinData mode at most 10 ticked messages are accepted.
                if (_binDataShowMode == BinDataWnd.ShowMode.CtrlBinData && BinDbc.messages.Count > 10)
                {
                    MessageBox.Show(Resource.SendMaxCanData, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 文件操作状态改变
        /// </summary>
        private void FileChanged()
        {
            // Sets the unsaved flag and shows it in the title at once.
            _isFileChanged = true;
            RefreshTitle();
        }

        private void RefreshTitle()
        {
            try
            {
                // The title is the general resource text, two spaces and the current path, with a
                // trailing "*" while the file is unsaved; an empty path leaves only the text and
                // the marker.
                string title = string.Empty;
                if (_isFileChanged)
                {
                    title = string.Format("{0}  {1}*", Resource.SendDbcGeneral, _Path);
                }
                else
                {
                    title = string.Format("{0}  {1}", Resource.SendDbcGeneral, _Path);
                }
                this.Text = title;
                // When the form is hosted in a BinDataWnd, or in a BinDataEditItem inside one, the
                // title is also passed up through that window's RefreshText event if it has a
                // handler.
                if (this.ParentForm != null && this.ParentForm is BinDataWnd)
                {
                    CommItemEvent evt = new CommItemEvent();
                    evt.Title = title;
                    (this.ParentForm as BinDataWnd).RefreshText?.Invoke(this, evt);
                }

                if (this.ParentForm != null && this.ParentForm is BinDataEditItem)
                {
                    BinDataEditItem wnd = (this.ParentForm as BinDataEditItem);
                    if (wnd.ParentForm != null && wnd.ParentForm is BinDataWnd)
                    {
                        CommItemEvent evt = new CommItemEvent();
                        evt.Title = title;
                        (wnd.ParentForm as BinDataWnd).RefreshText?.Invoke(this, evt);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        public void RefreshDataGridView()
        {
            // Both grids are reset through RowCount 0 so every row is fetched again. The right
            // grid follows whatever BinMsgViewEdit currently is, so callers set BinMsgViewEdit
            // first.
            dataGridViewSendList.RowCount = 0;
            dataGridViewSendList.RowCount = BinDbcView.ListBinMsgView.Count;

            dataGridViewAutoAdd.RowCount = 0;
            dataGridViewAutoAdd.RowCount = BinMsgViewEdit.ListDataAdd.Count;
        }

        /// <summary>
        /// 刷新控件到dbc
        /// </summary>
        /// <param name="dbc"></param>
        public void RefreshPackCtrol(DBC dbc)
        {
            // Enum values are used directly as combo indexes, the reverse of the casts in
            // CtrolToDbc.
            comboBoxCycleType.SelectedIndex = (byte)dbc.CycleMode;
            comboBoxPackSendType.SelectedIndex = (byte)dbc.PackSend;
            txtPackSend.Text = dbc.SendNum.ToString();
            txtPackInterval.Text = dbc.Interval.ToString();
            txtRemark.Text = dbc.Remark;
            txtCanID.Text = dbc.CanID.ToString();
            // _Path follows the DBC's own file path, so a plain Save skips the dialog and reuses
            // that path.
            _Path = dbc.DBCFilePath;
            txtAdjacentInterval.Text = dbc.AdjacentInterval.ToString();
            // Setting Checked raises checkBoxCanFD_CheckedChanged only when the value actually
            // changes; that handler is what updates DataAddIndexMax and the column limits.
            checkBoxCanFD.Checked = dbc.IsCanFD;
        }

    }
}
