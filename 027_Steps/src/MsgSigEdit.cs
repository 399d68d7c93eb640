/*
 * Edits a DBC-style database on a WinForms form with four grids: messages, the signals of the
 * selected message, ECU nodes, and a bit-layout grid that paints which bits each signal covers.
 * The three data grids run in virtual mode, so their CellValueNeeded handlers read straight from
 * DbcEdit (a clone of the constructor's DBC) and their CellValuePushed handlers write committed
 * edits back into it. Clicking a message sets msgEdit, which drives the signal grid and
 * RefreshSignalLayout; clicking a signal sets sigEdit, whose bits are then selected in the layout.
 * Context menus insert, delete, copy, paste and clear rows, and the layout menu creates Intel or
 * Motorola signals from selected bits. Validating handlers and btnOk_Click run CheckAllMsg,
 * CheckEcu and CheckSignal, while _isChanged records whether anything was edited.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Common;
using Common.Resource;
using CommonCtrl;

namespace Steps
{
    public partial class MsgSigEdit : Form
    {
        /// <summary>
        /// Set by the cell-change handlers outside construction and by most menu actions that alter
        /// DbcEdit; read from outside through IsChanged.
        /// </summary>
        private bool _isChanged;

        /// <summary>
        /// When false, every context menu is refused by MenuStripIsCancel and RefreshEnable locks
        /// all four grids. RefreshEnable is called only from MsgSigEdit_Load, so this must be set
        /// before the form loads for the grids to become read-only.
        /// </summary>
        public bool EnableEdit
        {
            get { return _enableEdit; }
            set { _enableEdit = value; }
        }

        public bool IsChanged
        {
            get { return _isChanged; }
            set { _isChanged = value; }
        }

        public SysConfigParam SysConfParam
        {
            get { return _sysConfParam; }
            set { _sysConfParam = value; }
        }

        /// <summary>
        /// The DBC the grids read and write. The constructor stores the result of dbc.Clone() here,
        /// so the edited data is read back from this property rather than from the object passed
        /// in.
        /// </summary>
        public DBC DbcEdit
        {
            get { return _dbcEdit; }
            set { _dbcEdit = value; }
        }

        private bool _enableEdit = true;
        private SysConfigParam _sysConfParam = new SysConfigParam();
        private Common.DBC _dbcEdit;
        /// <summary>
        /// Message whose signals the signal grid shows. Signal reads, writes, inserts, pastes and
        /// the layout all index into msgEdit.vSignals, so it is reassigned whenever the message
        /// selection or message list changes, and becomes a new empty DBCMessage when no messages
        /// remain.
        /// </summary>
        DBCMessage msgEdit = new DBCMessage();
        /// <summary>
        /// Signal whose bits the parameterless RefreshSignalLayout selects in the layout grid; set
        /// by signal clicks and by RefreshSignalLayout(Msg) from the signal grid's current row.
        /// MenuItemLayoutAdd_Click reads its Order.
        /// </summary>
        DBCSignal sigEdit = new DBCSignal();
        /// <summary>
        /// Copy buffer for messages. MsgMenuItemCopy_Click clears it and stores one list of clones
        /// under a key telling whether the copied rows formed one block; MessagePaste reads the
        /// first entry's list, and an empty dictionary disables the paste items.
        /// </summary>
        Dictionary<bool, List<DBCMessage>> dicCopyMsg = new Dictionary<bool, List<DBCMessage>>();
        /// <summary>
        /// Same buffer scheme for signals, filled by MenuItemCopy_Click and read by SignalPaste. It
        /// is not cleared when another message is selected, so signals copied from one message can
        /// be pasted into another.
        /// </summary>
        Dictionary<bool, List<DBCSignal>> dicCopySig = new Dictionary<bool, List<DBCSignal>>();
        // 解析
        public Dictionary<int, List<DBCSignal>> dicSigConf = new Dictionary<int, List<DBCSignal>>();
        // 颜色
        public Dictionary<int, Color> dicSigColor = new Dictionary<int, Color>();
        // 颜色 10
        private List<Color> listColor
        {
            // Ten fixed colours, built into a new list on every read. RefreshSignalLayout cycles
            // signals through entries 0 to 7, and the layout painter uses entry 8 for Intel arrows
            // and entry 9 for Motorola arrows.
            get
            {
                return new List<Color>
                {
                    Color.FromArgb(140, 199, 181),
                    Color.FromArgb(214, 213, 183),
                    Color.FromArgb(160, 238, 225),
                    Color.FromArgb(209, 186, 116),
                    Color.FromArgb(190, 231, 233),
                    Color.FromArgb(230, 206, 172),
                    Color.FromArgb(190, 237, 199),
                    Color.FromArgb(236, 173, 158),
                    Color.FromArgb(25, 202, 173),
                    Color.FromArgb(244, 96, 108),
                };
            }
        }
        // 加载数据中 不需要监听
        private bool _isLoading;

        /// <summary>
        /// Message row selected when the form loads; MsgSigEdit_Load uses it as an index into both
        /// the grid rows and DbcEdit.messages, so it has to lie within the message count.
        /// </summary>
        public int MsgIndex
        {
            get { return _msgIndex; }
            set { _msgIndex = value; }
        }

        /// <summary>
        /// Signal row selected at load inside the message chosen by MsgIndex; used only when that
        /// message has signals.
        /// </summary>
        public int SigIndex
        {
            get { return _sigIndex; }
            set { _sigIndex = value; }
        }

        /// <summary>
        /// Set when an ECU cell value changes. dataGridViewEcu_Validating then commits the edit,
        /// calls RefreshNode once and clears it, so node renames reach transmitters and receivers
        /// when the ECU grid is validated.
        /// </summary>
        private bool bRefreshEcu;
        /// <summary>
        /// Editing controls that currently carry this form's handlers: stored by
        /// dataGridViewMsg_EditingControlShowing for the ID and frame-type columns, unhooked and
        /// cleared by dataGridViewMsg_CellEndEdit.
        /// </summary>
        LimitTextBox txtBoxCellID;
        ComboBox comboBoxCellType;
        private int _msgIndex;
        private int _sigIndex;
        /// <summary>
        /// Column-header menus for the message and signal grids, created in InitDataGridViewMenu
        /// during load and shown by dataGridView_ColumnHeaderMouseClick on a right-click.
        /// </summary>
        DataGridViewHeadMenu dataGridViewMsgHeadMenu;
        DataGridViewHeadMenu dataGridViewSigHeadMenu;
        /// <summary>
        /// CAN FD flag fixed by the constructor; it selects 64 layout rows instead of 8 and raises
        /// the start-bit, length and DLC input limits.
        /// </summary>
        private bool IsCanFD;

        public MsgSigEdit(DBC dbc, bool bCanFD)
        {
            // _isLoading stays true through InitializeComponent, RefreshLanguage and Init, so the
            // CellValueChanged handlers do not mark freshly loaded data as changed.
            _isLoading = true;
            InitializeComponent();
            // IsCanFD is assigned after this but before Init, which matters because
            // InitDataGridViewLayout reads it to size the layout grid.
            DbcEdit = dbc.Clone();
            this.IsCanFD = bCanFD;
            RefreshLanguage();
            Init();
            _isLoading = false;
        }

        private void MsgSigEdit_Load(object sender, EventArgs e)
        {
            try
            {
                // The selection comes from MsgIndex; msgEdit is reassigned to match because the
                // signal grid reads from msgEdit, not from the message grid's current row.
                if (dataGridViewMsg.RowCount > 0 && MsgIndex >= 0)
                {
                    dataGridViewMsg.CurrentCell = dataGridViewMsg.Rows[MsgIndex].Cells[0];
                    msgEdit = DbcEdit.messages[MsgIndex];

                    // Setting RowCount to 0 first makes the virtual grid drop its rows and ask for
                    // every cell again through CellValueNeeded, even when the new count equals the
                    // old one.
                    dataGridViewSignal.RowCount = 0;
                    dataGridViewSignal.RowCount = msgEdit.vSignals.Count;
                    if (dataGridViewSignal.RowCount > 0 && SigIndex >= 0)
                    {
                        dataGridViewSignal.CurrentCell = dataGridViewSignal.Rows[SigIndex].Cells[0];
                    }

                    // 处理信号布局
                    RefreshSignalLayout(msgEdit);
                }

                InitDataGridViewMenu();
                RefreshEnable();
                // Limits on the LimitTextBox columns: CAN FD allows start bits 0 to 511, lengths
                // up to 512 and DLC up to 64, each with one more input digit; classic CAN keeps
                // 63, 64 and 8. For CAN FD these equal the values InitDataGridViewLayout already
                // reached (63 + 448 = 511, 64 + 448 = 512).
                if (IsCanFD)
                {
                    this.colStart.Max = 511;
                    this.colStart.MaxInputLength = 3;
                    this.colLen.Max = 512;
                    this.colLen.MaxInputLength = 3;
                    this.colDlc.Max = 64;
                    this.colDlc.MaxInputLength = 2;
                }
                else
                {
                    this.colStart.Max = 63;
                    this.colStart.MaxInputLength = 2;
                    this.colLen.Max = 64;
                    this.colLen.MaxInputLength = 2;
                    this.colDlc.Max = 8;
                    this.colDlc.MaxInputLength = 1;
                }
            }
            catch (Exception ex)
            {
                // A failure is only logged, so the form still opens with whatever state was
                // reached before it.
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Replaces the designer captions with localized Resource strings; the hex ID caption stays
        /// literal. CheckAllMsg, CheckSignal and CheckEcu put these HeaderText values into their
        /// error texts.
        /// </summary>
        private void RefreshLanguage()
        {
            this.colMsgIndex.HeaderText = Resource.index;
            this.colMsgName.HeaderText = Resource.MessageName;
            this.colMsgID.HeaderText = "ID(Hex)";
            this.colFrameType.HeaderText = Resource.FrameType;
            this.colFormat.HeaderText = Resource.FrameFormat;
            this.colTransmitter.HeaderText = Resource.Transmitter;
            this.colMsgComment.HeaderText = Resource.comment;
            this.colIndex.HeaderText = Resource.index;
            this.colName.HeaderText = Resource.SignalName;
            this.colOrder.HeaderText = Resource.Order;
            this.colUnit.HeaderText = Resource.unit;
            this.colFactor.HeaderText = Resource.ChangeRatio;
            this.colOffset.HeaderText = Resource.ChangeOffset;
            this.colStart.HeaderText = Resource.StartBit;
            this.colLen.HeaderText = Resource.BitWidth;
            this.colSigned.HeaderText = Resource.Signed;
            this.colSigMin.HeaderText = Resource.minValue;
            this.colSigMax.HeaderText = Resource.maxValue;
            this.colSigComment.HeaderText = Resource.comment;
            this.colReceiver.HeaderText = Resource.Receiver;
            this.colEcuIndex.HeaderText = Resource.index;

            this.MsgMenuItemDelete.Text = Resource.delete;
            this.MsgMenuItemClear.Text = Resource.Clear;
            this.MsgMenuItemCopy.Text = Resource.copy;
            this.MsgMenuItemPaste.Text = Resource.paste;
            this.MsgMenuItemInsertUp.Text = Resource.InsertUp;
            this.MsgMenuItemInsertDown.Text = Resource.InsertDown;
            this.MsgMenuItemNextLine.Text = Resource.PasteNextLine;
            this.MenuItemDelete.Text = Resource.delete;
            this.MenuItemClear.Text = Resource.Clear;
            this.MenuItemInsertUp.Text = Resource.InsertUp;
            this.MenuItemInsertDown.Text = Resource.InsertDown;
            this.MenuItemCopy.Text = Resource.copy;
            this.MenuItemPaste.Text = Resource.paste;
            this.MenuItemNextLine.Text = Resource.PasteNextLine;
            this.MenuItemSetReceiver.Text = Resource.SetReceiver;
            this.MenuItemDelReceiver.Text = Resource.DeleteReceiver;
            this.EcuMenuItemInsertUp.Text = Resource.InsertUp;
            this.EcuMenuItemInsertDown.Text = Resource.InsertDown;
            this.EcuMenuItemDelete.Text = Resource.delete;
            this.EcuMenuItemClear.Text = Resource.Clear;
            this.LayoutMenuItemAdd.Text = Resource.add;
            this.labSigLayout.Text = Resource.SignalLayout;
        }

        private void Init()
        {
            // The layout grid gets its rows first because InitDataGridView calls
            // RefreshSignalLayout, which may select cell (0,0) of that grid; the combo items are
            // filled before the data grids are given rows, so displayed values already have
            // matching items.
            InitDataGridViewLayout();
            InitComboBoxColumn();
            InitcolTransmitter();
            InitDataGridView();
            InitMenuItemReceiver();
        }

        private void InitComboBoxColumn()
        {
            // Items must equal the exact strings the CellValueNeeded handlers produce
            // (Resource.StandardFrame or ExtendFrame, Resource.DataFrame or RemoteFrame, "Signed"
            // or "Unsigned", "Motorola" or "Intel"); a cell value with no matching item raises the
            // grid's DataError event.
            this.colFrameType.Items.Clear();
            this.colFrameType.Items.Add(Resource.StandardFrame);
            this.colFrameType.Items.Add(Resource.ExtendFrame);

            this.colFormat.Items.Clear();
            this.colFormat.Items.Add(Resource.DataFrame);
            this.colFormat.Items.Add(Resource.RemoteFrame);

            this.colSigned.Items.Clear();
            this.colSigned.Items.Add("Signed");
            this.colSigned.Items.Add("Unsigned");

            this.colOrder.Items.Clear();
            this.colOrder.Items.Add("Motorola");
            this.colOrder.Items.Add("Intel");
        }

        private void InitcolTransmitter()
        {
            // Transmitter choices are the current node names plus DBC.DefVector, the value
            // RefreshDataGridViewTransmitterReceiver assigns when a transmitter's node disappears,
            // so such a message still has a matching item. RefreshNode calls this again after node
            // edits.
            this.colTransmitter.Items.Clear();
            foreach (var item in DbcEdit.Nodes)
            {
                this.colTransmitter.Items.Add(item);
            }
            this.colTransmitter.Items.Add(DBC.DefVector);
        }        

        private void InitDataGridViewLayout()
        {
            // Fills the layout grid with one row per byte, 8 rows for classic CAN and 64 for CAN
            // FD, eight columns each. Every cell holds its bit number counted row by row, so row 2
            // column 3 holds 19, matching CellToBit.
            int nIndex = 0;
            this.dataGridViewSigLayout.RowCount = 0;
            int nCount = IsCanFD ? 64 : 8;
            for (int i = 0; i < nCount; i++)
            {
                this.dataGridViewSigLayout.Rows.Add();
                var row = this.dataGridViewSigLayout.Rows[this.dataGridViewSigLayout.RowCount - 1];
                // Row headers are 1-based byte numbers, while cell text and column headers are
                // 0-based bit numbers.
                row.HeaderCell.Value = (i + 1).ToString();
                for (int j = 0; j < this.dataGridViewSigLayout.ColumnCount; j++)
                {
                    row.Cells[j].Value = nIndex.ToString();
                    nIndex++;
                }
            }

            // With 64 rows the grid needs a vertical scroll bar, so the layout panel grows 20
            // pixels while the ECU panel shifts right and shrinks by 20 to keep the total width.
            // The start-bit and length limits are raised by 448 here as well.
            if (IsCanFD)
            {
                panelLayout.Width += 20;
                dataGridViewSigLayout.RowHeadersWidth += 5;
                labSigLayout.Location = new Point(labSigLayout.Location.X + 10, labSigLayout.Location.Y);
                panelEcu.Location = new Point(panelEcu.Location.X + 20, panelEcu.Location.Y);
                panelEcu.Width -= 20;
                dataGridViewSigLayout.ScrollBars = ScrollBars.Vertical;

                this.colStart.Max += 448;
                this.colStart.MaxInputLength += 1;
                this.colLen.Max += 448;
                this.colLen.MaxInputLength += 1;
            }
        }

        private void InitDataGridView()
        {
            try
            {
                // Sizes the message grid, then chooses msgEdit: the current message row if the
                // grid has one, else the first message, else an empty message. The layout maps and
                // both grids are rebuilt from that choice.
                dataGridViewMsg.RowCount = DbcEdit.messages.Count;

                msgEdit = new DBCMessage();
                if (DbcEdit.messages.Count > 0)
                {
                    // 编辑当前信号
                    if (dataGridViewMsg.CurrentCell != null)
                    {
                        #region

                        int nIndex = dataGridViewMsg.CurrentCell.RowIndex;
                        // Guards a current row past the list end; msgEdit then stays the empty
                        // message created above.
                        if (DbcEdit.messages.Count > nIndex)
                        {
                            msgEdit = DbcEdit.messages[nIndex];
                        }

                        #endregion
                    }
                    else
                    {
                        msgEdit = DbcEdit.messages[0];
                    }
                }

                // 处理信号布局
                RefreshSignalLayout(msgEdit);

                // 刷新
                RefreshDataGridView();

                dataGridViewEcu.RowCount = 0;
                // ECU rows map one-to-one onto DbcEdit.Nodes.
                dataGridViewEcu.RowCount = DbcEdit.Nodes.Count;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void InitMenuItemReceiver()
        {
            try
            {
                // One submenu item per node, whose Text is the node name
                // MenuItemSetReceiverChild_Click adds. Clearing first keeps repeated calls from
                // RefreshNode from duplicating items.
                this.MenuItemSetReceiver.DropDownItems.Clear();
                foreach (var item in DbcEdit.Nodes)
                {
                    ToolStripMenuItem ti = new ToolStripMenuItem();
                    ti.Name = string.Format("MenuItemEcu_{0}", item);
                    ti.Text = item;
                    ti.Click += MenuItemSetReceiverChild_Click;
                    this.MenuItemSetReceiver.DropDownItems.Add(ti);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 刷新是否可读写
        /// </summary>
        private void RefreshEnable()
        {
            try
            {
                // Only switches the grids to read-only; nothing here makes them editable again.
                if (!_enableEdit)
                {
                    this.dataGridViewMsg.ReadOnly = true;
                    this.dataGridViewEcu.ReadOnly = true;
                    this.dataGridViewSignal.ReadOnly = true;
                    this.dataGridViewSigLayout.ReadOnly = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void InitDataGridViewMenu()
        {
            // Builds right-click header menus for the message and signal grids, passing an empty
            // list and the index and name column names. Until this runs in MsgSigEdit_Load,
            // dataGridView_ColumnHeaderMouseClick receives null and shows nothing.
            try
            {
                // 消息
                List<String> select = new List<string>()
                {
                    this.colMsgIndex.Name,
                    this.colMsgName.Name,
                };
                dataGridViewMsgHeadMenu = new DataGridViewHeadMenu(this.dataGridViewMsg, new List<string>(), select);

                // 信号
                select = new List<string>()
                {
                    this.colIndex.Name,
                    this.colName.Name,
                };
                dataGridViewSigHeadMenu = new DataGridViewHeadMenu(this.dataGridViewSignal, new List<string>(), select);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 获取要显示的Cell内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewMsg_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Virtual-mode read: rows map onto DbcEdit.messages and columns onto
                // DbcView.DbcFileEditMsgColType by position, so the designer's column order and
                // that array have to stay aligned. Out-of-range requests leave e.Value unset.
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= DbcEdit.messages.Count || e.ColumnIndex >= DbcView.DbcFileEditMsgColType.Length)
                {
                    return;
                }

                var MsgItem = DbcEdit.messages[e.RowIndex];

                var colType = DbcView.DbcFileEditMsgColType[e.ColumnIndex];
                switch (colType)
                {
                    case DbcView.ColType.序号:
                        // The index is computed from the row position rather than stored, so it
                        // renumbers itself after inserts and deletes.
                        e.Value = (e.RowIndex + 1).ToString();
                        break;
                    case DbcView.ColType.信息名称:
                        e.Value = MsgItem.Name;
                        break;
                    case DbcView.ColType.信息ID:
                        // IDs show as uppercase hex without prefix, e.g. 0x1A3 shows as 1A3, the
                        // form the ID column's hex pattern accepts and HexStrToUInt reads back.
                        e.Value = MsgItem.nMessage_Id.ToString("X");
                        break;
                    case DbcView.ColType.信息帧类型:
                        OnFrameType(MsgItem, e);
                        break;
                    case DbcView.ColType.信息帧格式:
                        OnFrameFormat(MsgItem, e);
                        break;
                    case DbcView.ColType.Dlc:
                        e.Value = MsgItem.bSize.ToString();
                        break;
                    case DbcView.ColType.信息发送者:
                        e.Value = MsgItem.Transmitter;
                        break;
                    case DbcView.ColType.注释:
                        e.Value = MsgItem.MsgComment;
                        break;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void OnFrameType(DBCMessage Msg, DataGridViewCellValueEventArgs e)
        {
            // Bit 0 of nFrame picks standard (0) or extended (1); OnFrameFormat uses bit 1 for
            // data (0) or remote (1). For nFrame = 3 the row shows extended and remote.
            if (((Msg.nFrame >> 0) & 0x01) == 0)
            {
                e.Value = Resource.StandardFrame;
            }
            else
            {
                e.Value = Resource.ExtendFrame;
            }
        }

        private void OnFrameFormat(DBCMessage Msg, DataGridViewCellValueEventArgs e)
        {
            if (((Msg.nFrame >> 1) & 0x01) == 0)
            {
                e.Value = Resource.DataFrame;
            }
            else
            {
                e.Value = Resource.RemoteFrame;
            }
        }

        /// <summary>
        /// 获取要修改的Cell内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewMsg_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Virtual-mode write: the grid calls this when a cell edit is committed, and the
                // text is applied straight to the message object in DbcEdit.
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= DbcEdit.messages.Count || e.ColumnIndex >= DbcView.DbcFileEditMsgColType.Length)
                {
                    return;
                }

                var colType = DbcView.DbcFileEditMsgColType[e.ColumnIndex];

                byte value = 0;
                string svalue = string.Empty;
                if (e.Value != null)
                {
                    svalue = e.Value.ToString();
                }
                // Only the DLC case uses this byte; empty text or anything outside 0 to 255 leaves
                // it at 0, so a cleared DLC cell stores 0.
                Byte.TryParse(svalue, out value);

                var MsgItem = DbcEdit.messages[e.RowIndex];
                switch (colType)
                {
                    case DbcView.ColType.信息名称:
                        MsgItem.Name = svalue;
                        break;
                    case DbcView.ColType.信息ID:
                        MsgItem.nMessage_Id = StrChg.HexStrToUInt(svalue);
                        break;
                    case DbcView.ColType.信息帧类型:
                        // Both combo columns hand the chosen display text, a localized frame-type
                        // or format string, to SetFrame.
                        MsgItem.SetFrame(svalue);
                        break;
                    case DbcView.ColType.信息帧格式:
                        MsgItem.SetFrame(svalue);
                        break;
                    case DbcView.ColType.Dlc:
                        MsgItem.bSize = value;
                        break;
                    case DbcView.ColType.信息发送者:
                        MsgItem.Transmitter = svalue;
                        break;
                    case DbcView.ColType.注释:
                        MsgItem.MsgComment = svalue;
                        break;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewMsg_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= DbcEdit.messages.Count)
                {
                    return;
                }

                // Changing messages happens here: msgEdit becomes the clicked message, the signal
                // grid is re-queried for its signals and the layout maps are rebuilt.
                msgEdit = DbcEdit.messages[e.RowIndex];

                dataGridViewSignal.RowCount = 0;
                dataGridViewSignal.RowCount = msgEdit.vSignals.Count;

                // 处理信号布局
                RefreshSignalLayout(msgEdit);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewMsg_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // Hooks live checks onto the editing control during an edit: the ID text box gets
                // txtBoxCellID_TextChanged and the frame-type combo gets
                // comboBoxCellType_SelectionChangeCommitted. The controls are kept in fields so
                // CellEndEdit can unhook them.
                var currentCell = dataGridViewMsg.CurrentCell;
                var row = dataGridViewMsg.Rows[currentCell.RowIndex];
                if (dataGridViewMsg.CurrentCell is DataGridViewTextBoxCell)
                {
                    if (currentCell.ColumnIndex == this.colMsgID.Index)
                    {
                        // The cast relies on colMsgID being a DataGridViewLimitTextBoxColumn,
                        // whose editing control is a LimitTextBox.
                        txtBoxCellID = (LimitTextBox)e.Control;
                        this.txtBoxCellID.TextChanged += txtBoxCellID_TextChanged;
                    }
                }
                else if (dataGridViewMsg.CurrentCell is DataGridViewComboBoxCell)
                {
                    if (currentCell.ColumnIndex == this.colFrameType.Index)
                    {
                        this.comboBoxCellType = (ComboBox)e.Control;
                        this.comboBoxCellType.SelectionChangeCommitted += comboBoxCellType_SelectionChangeCommitted;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewMsg_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The grid can hand the same editing control out again for later cells, so the
                // handlers are removed when the edit ends; otherwise a later edit would add
                // another copy and the ID check could run while another column is being edited.
                if (null != txtBoxCellID)
                {
                    this.txtBoxCellID.TextChanged -= txtBoxCellID_TextChanged;
                    txtBoxCellID = null;
                }

                if (null != comboBoxCellType)
                {
                    this.comboBoxCellType.SelectionChangeCommitted -= comboBoxCellType_SelectionChangeCommitted;
                    comboBoxCellType = null;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewMsg_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Negative indexes come from header cells and are ignored; changes count only outside
            // construction.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            if (!_isLoading)
            {
                _isChanged = true;
            }
        }

        private void dataGridViewMsg_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Runs when focus leaves the message grid; an empty or duplicate entry shows an
                // error, and Cancel keeps focus in the grid until it is corrected.
                string check = CheckAllMsg();

                // 排序出错，显示错误对话框，停止事件
                if (!string.IsNullOrWhiteSpace(check))
                {
                    // 显示错误对话框
                    MessageBox.Show(check, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewMsg_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            dataGridView_ColumnHeaderMouseClick(sender, e, dataGridViewMsgHeadMenu);
        }

        /// <summary>
        /// Handling DataError at all, even with an empty body, stops the grid from showing its
        /// default error dialog, for example when a combo cell holds text that is not among its
        /// items.
        /// </summary>
        private void dataGridViewMsg_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void dataGridViewSignal_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Same virtual-mode mapping as the message grid, but rows index msgEdit.vSignals
                // and columns follow DbcView.DbcFileEditSigColType.
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= msgEdit.vSignals.Count || e.ColumnIndex >= DbcView.DbcFileEditSigColType.Length)
                {
                    return;
                }

                var SigItem = this.msgEdit.vSignals[e.RowIndex];

                var colType = DbcView.DbcFileEditSigColType[e.ColumnIndex];
                switch (colType)
                {
                    case DbcView.ColType.序号:
                        e.Value = (e.RowIndex + 1).ToString();
                        break;
                    case DbcView.ColType.信号名称:
                        e.Value = SigItem.strName;
                        break;
                    case DbcView.ColType.信号起点:
                        e.Value = SigItem.iStartBit.ToString();
                        break;
                    case DbcView.ColType.信号長度:
                        e.Value = SigItem.iLength.ToString();
                        break;
                    case DbcView.ColType.字节顺序:
                        // Order 1 shows as Intel and any other value as Motorola; the pushed
                        // handler writes back 1 for "Intel" and 0 otherwise.
                        e.Value = SigItem.Order == (byte)1 ? "Intel" : "Motorola";
                        break;
                    case DbcView.ColType.因子1:
                        e.Value = SigItem.dFactor.ToString();
                        break;
                    case DbcView.ColType.偏移量0:
                        e.Value = SigItem.dOffset.ToString();
                        break;
                    case DbcView.ColType.讯号单位:
                        e.Value = SigItem.Unit;
                        break;
                    case DbcView.ColType.数据类型:
                        e.Value = SigItem.IsSigned ? "Signed" : "Unsigned";
                        break;
                    case DbcView.ColType.最小值:
                        e.Value = SigItem.dMininum.ToString();
                        break;
                    case DbcView.ColType.最大值:
                        e.Value = SigItem.dMaxinum.ToString();
                        break;
                    case DbcView.ColType.信号接收者:
                        // Receivers show comma-joined; the pushed handler splits on commas and
                        // drops empty parts, so "A,,B" is stored as [A, B].
                        e.Value = string.Join(",", SigItem.Receiver.ToArray());
                        break;
                    case DbcView.ColType.注释:
                        e.Value = SigItem.strComment;
                        break;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewSignal_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            // 默认信号选择第一帧
            int nMsgIndex = 0;
            // nMsgIndex only decides whether to bail out when the current message row is past the
            // list; the signal written is always taken from msgEdit.
            if (dataGridViewMsg != null && dataGridViewMsg.CurrentCell != null)
            {
                nMsgIndex = dataGridViewMsg.CurrentCell.RowIndex;
            }
            if (nMsgIndex >= DbcEdit.messages.Count)
            {
                return;
            }

            if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= msgEdit.vSignals.Count || e.ColumnIndex >= DbcView.DbcFileEditSigColType.Length)
            {
                return;
            }

            var colType = DbcView.DbcFileEditSigColType[e.ColumnIndex];

            string svalue = string.Empty;
            if (e.Value != null)
            {
                svalue = e.Value.ToString();
            }
            UInt32 uvalue = 0;
            // Both parses run for every column and fall back to 0 on failure, so a non-numeric
            // start bit or length is stored as 0 and a non-numeric factor, offset, minimum or
            // maximum as 0.0.
            UInt32.TryParse(svalue, out uvalue);

            double fvalue = 0;
            double.TryParse(svalue, out fvalue);

            var SigItem = msgEdit.vSignals[e.RowIndex];
            switch (colType)
            {
                case DbcView.ColType.信号名称:
                    SigItem.strName = svalue;
                    break;
                case DbcView.ColType.信号起点:
                    SigItem.iStartBit = uvalue;
                    break;
                case DbcView.ColType.信号長度:
                    SigItem.iLength = uvalue;
                    break;
                case DbcView.ColType.字节顺序:
                    // Exact, case-sensitive comparison against the combo text.
                    SigItem.Order = (byte)(svalue.Equals("Intel") ? 1 : 0);
                    break;
                case DbcView.ColType.因子1:
                    SigItem.dFactor = fvalue;
                    break;
                case DbcView.ColType.偏移量0:
                    SigItem.dOffset = fvalue;
                    break;
                case DbcView.ColType.讯号单位:
                    SigItem.Unit = svalue;
                    break;
                case DbcView.ColType.数据类型:
                    SigItem.IsSigned = svalue.Equals("Signed") ? true : false;
                    break;
                case DbcView.ColType.最小值:
                    SigItem.dMininum = fvalue;
                    break;
                case DbcView.ColType.最大值:
                    SigItem.dMaxinum = fvalue;
                    break;
                case DbcView.ColType.信号接收者:
                    SigItem.Receiver = svalue.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                    break;
                case DbcView.ColType.注释:
                    SigItem.strComment = svalue;
                    break;
            }
        }

        private void dataGridViewSignal_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Checks only the signals of msgEdit; other messages are checked by CheckAllSignal
                // when btnOk_Click runs.
                string check = CheckSignal(msgEdit);

                // 排序出错，显示错误对话框，停止事件
                if (!string.IsNullOrWhiteSpace(check))
                {
                    // 显示错误对话框
                    MessageBox.Show(check, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewSignal_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void dataGridViewSignal_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (_isLoading)
                {
                    return;
                }

                // The layout depends only on name, start bit, length and byte order, so edits to
                // other columns skip the rebuild.
                List<int> list = new List<int>(){ colName.Index, colStart.Index, colLen.Index, colOrder.Index };
                if(!list.Contains(e.ColumnIndex))
                {
                    return;
                }

                // A signal with no name or zero length is not redrawn until both are filled in,
                // the same two fields CheckSignal requires.
                if (msgEdit.vSignals.Count > e.RowIndex
                    && !string.IsNullOrWhiteSpace(this.msgEdit.vSignals[e.RowIndex].strName)
                    && this.msgEdit.vSignals[e.RowIndex].iLength > 0)
                {
                    // 处理信号布局
                    RefreshSignalLayout(msgEdit);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewSignal_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            if (!_isLoading)
            {
                _isChanged = true;
            }
        }

        private void dataGridViewSignal_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            dataGridView_ColumnHeaderMouseClick(sender, e, dataGridViewSigHeadMenu);
        }

        private void dataGridViewSignal_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void dataGridViewSignal_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Makes the clicked signal sigEdit, then selects its bits in the layout grid.
                if (msgEdit.vSignals.Count > e.RowIndex)
                {
                    sigEdit = msgEdit.vSignals[e.RowIndex];
                }

                RefreshSignalLayout();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewEcu_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Only the index and name columns get values; the fill column stays blank.
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= DbcEdit.Nodes.Count)
                {
                    return;
                }

                var value = DbcEdit.Nodes[e.RowIndex];

                if (e.ColumnIndex == this.colEcuIndex.Index)
                {
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else if (e.ColumnIndex == this.colEcu.Index)
                {
                    e.Value = value;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewEcu_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= DbcEdit.Nodes.Count)
                {
                    return;
                }

                string value = string.Empty;
                if (e.Value != null)
                {
                    value = e.Value.ToString();
                }
                if (e.ColumnIndex == this.colEcu.Index)
                {
                    // Writes the new name in place; transmitters and receivers still using the old
                    // name are reconciled later by RefreshNode from dataGridViewEcu_Validating.
                    DbcEdit.Nodes[e.RowIndex] = value;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewEcu_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // The error dialog and Cancel come first, but RefreshNode below runs whenever
                // bRefreshEcu is set, whatever the check returned.
                string check = CheckEcu();
                // 排序出错，显示错误对话框，停止事件
                if (!string.IsNullOrWhiteSpace(check))
                {
                    // 显示错误对话框
                    MessageBox.Show(check, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                }

                if (bRefreshEcu)
                {
                    // EndEdit first pushes the pending cell text into DbcEdit.Nodes, so
                    // RefreshNode compares transmitters and receivers against the committed names.
                    this.dataGridViewEcu.EndEdit();
                    RefreshNode();
                    bRefreshEcu = false;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 值改變
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewEcu_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only records the change; the node refresh waits until the grid is validated.
            bRefreshEcu = true;
        }

        /// <summary>
        /// 信号布局表 Paint
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewSigLayout_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                DataGridView dataview = sender as DataGridView;
                if (null == dataview)
                {
                    return;
                }

                dataview.EndEdit();
                var row = e.RowIndex;
                var col = e.ColumnIndex;

                if (row < 0 || col < 0)
                {
                    return;
                }

                // Maps the painted cell back to its bit, e.g. row 1 column 2 is bit 10, and looks
                // it up in dicSigConf built by RefreshSignalLayout.
                int nBit = CellToBit(row, col);
                // 解析成功
                if (dicSigConf.ContainsKey(nBit))
                {
                    var SigItem = dicSigConf[nBit][0];
                    // A bit claimed by more than one signal is painted yellow, with a tooltip
                    // listing each claiming signal and its byte order on its own line; otherwise
                    // the cell takes the colour of its single signal.
                    if (dicSigConf[nBit].Count > 1)
                    {
                        dataview.Rows[row].Cells[col].Style.BackColor = Color.Yellow;
                        string tip = string.Empty;
                        foreach (var item in dicSigConf[nBit])
                        {
                            tip += string.Format("{0},{1}\r\n", item.strName, item.Order == 1 ? "Intel" : "Motorola");
                        }
                        dataview.Rows[row].Cells[col].ToolTipText = tip;
                    }
                    else
                    {
                        dataview.Rows[row].Cells[col].Style.BackColor = dicSigColor[nBit];
                        dataview.Rows[row].Cells[col].ToolTipText = string.Format("{0},{1}", SigItem.strName, SigItem.Order == 1 ? "Intel" : "Motorola");
                    }

                    
                    // The arrow follows the first signal stored for the bit. An arrowhead is drawn
                    // on the signal's final bit and at the end of every byte row, e.g. bit 15,
                    // since (15 + 1) % 8 == 0.
                    if (1 == SigItem.Order)
                    {
                        // intel
                        var color = listColor[8];
                        // For Intel the final bit is iStartBit + iLength - 1, e.g. start 4 with
                        // length 6 ends at bit 9.
                        if ((nBit == SigItem.iStartBit + SigItem.iLength - 1) || ((nBit + 1) % 8 == 0))
                        {
                            DrawingArrow(e, color, true);
                        }
                        else
                        {
                            DrawingArrow(e, color);
                        }
                    }
                    else
                    {
                        // Motorola
                        var color = listColor[9];
                        // For Motorola the final bit is taken as the last entry of GetBitIndex
                        // rather than computed from the start bit.
                        if ((nBit == SigItem.GetBitIndex().Last()) || ((nBit + 1) % 8 == 0))
                        {
                            DrawingArrow(e, color, true);
                        }
                        else
                        {
                            DrawingArrow(e, color);
                        }
                    }
                }
                else
                {
                    // Free bits are reset explicitly because style and tooltip live on the cell
                    // and would otherwise keep values from an earlier message.
                    dataview.Rows[row].Cells[col].Style.BackColor = SystemColors.Window;
                    dataview.Rows[row].Cells[col].ToolTipText = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 画箭头
        /// </summary>
        /// <param name="e"></param>
        /// <param name="SigLineColor"></param>
        /// <param name="bNode"></param>
        public void DrawingArrow(DataGridViewCellPaintingEventArgs e, Color SigLineColor, bool bNode = false)
        {
            // Paints the cell, then a horizontal line through its vertical middle, ending in an
            // arrowhead when bNode is true. Setting Handled keeps the grid from painting the cell
            // again over the line.
            try
            {
                //Background
                SolidBrush backgroundBrush = new SolidBrush(e.CellStyle.BackColor);
                e.Graphics.FillRectangle(backgroundBrush, e.CellBounds);
                backgroundBrush.Dispose();

                //Border
                e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                //To draw  
                Pen BorderPen = new Pen(SigLineColor, 1);

                // 最后一个点
                if (bNode)
                {
                    // Filled head, 4 pen widths wide and high, at the right end of the line.
                    AdjustableArrowCap bigArrow = new AdjustableArrowCap(4, 4, true);
                    BorderPen.CustomEndCap = bigArrow;
                }

                e.Graphics.DrawLine(BorderPen, e.CellBounds.Left, (e.CellBounds.Bottom + e.CellBounds.Y) / 2,
                       e.CellBounds.Right, (e.CellBounds.Bottom + e.CellBounds.Y) / 2);

                e.Handled = true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #region 报文

        private void MenuStripMsg_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //菜单是否可编辑
            if (MenuStripIsCancel(sender, _enableEdit))
            {
                e.Cancel = true;
                return;
            }

            //是否可以粘贴
            if (dicCopyMsg == null || dicCopyMsg.Count <= 0)
            {
                MsgMenuItemPaste.Enabled = false;
                MsgMenuItemNextLine.Enabled = false;
            }
            else
            {
                MsgMenuItemPaste.Enabled = Rs485Edit.GetPasteEnabled(dataGridViewMsg);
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

                int nIndex = 0;
                if (dataGridViewMsg != null && dataGridViewMsg.CurrentCell != null)
                {
                    nIndex = dataGridViewMsg.CurrentCell.RowIndex;
                }
                // Inserts at the current row, pushing it down; Insert accepts nIndex equal to
                // Count, so only an index past the end is excluded. With no current cell the new
                // message goes to row 0.
                if (DbcEdit.messages.Count >= nIndex)
                {
                    DbcEdit.messages.Insert(nIndex, new DBCMessage());
                    msgEdit = DbcEdit.messages[nIndex];

                    // 刷新 
                    RefreshDataGridView();
                    // Reselects the new row so the grid selection matches msgEdit, from which the
                    // signal grid was just refreshed.
                    dataGridViewMsg.CurrentCell = dataGridViewMsg.Rows[nIndex].Cells[0];

                    // 刷新信号列表
                    RefreshSignalLayout(msgEdit);
                }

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

                int nIndex = 0;
                if (dataGridViewMsg != null && dataGridViewMsg.CurrentCell != null)
                {
                    nIndex = dataGridViewMsg.CurrentCell.RowIndex;
                }
                // With messages present the new one goes directly below the current row, e.g.
                // current row 2 gives index 3; an empty list inserts at 0.
                if (DbcEdit.messages.Count == 0)
                {
                    nIndex = 0;
                }
                else
                {
                    nIndex++;
                }

                DbcEdit.messages.Insert(nIndex, new DBCMessage());
                msgEdit = DbcEdit.messages[nIndex];

                // 刷新 
                RefreshDataGridView();

                dataGridViewMsg.CurrentCell = dataGridViewMsg.Rows[nIndex].Cells[0];

                // 刷新信号列表
                RefreshSignalLayout(msgEdit);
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

                if (MessageBox.Show(Resource.makeSureDelete, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                DataGridView dataGridView = Rs485Edit.GetDataGridView(sender);
                if (null == dataGridView)
                {
                    dataGridView = dataGridViewMsg;
                }

                // Asked only after a Yes in the confirmation box; GetSelectRow is keyed by row
                // index, and each selected message is removed from DbcEdit and from the grid.
                var dataGridNode = NetCommWnd.GetSelectRow(dataGridView, false);
                foreach (var item in dataGridNode)
                {
                    DbcEdit.messages.RemoveAt(item.Key);
                    dataGridView.Rows.RemoveAt(item.Key);
                }
                int nIndex = 0;
                if (dataGridView != null && dataGridView.CurrentCell != null)
                {
                    nIndex = dataGridView.CurrentCell.RowIndex;
                }
                // msgEdit follows the grid's current row while that row is inside the list, and
                // becomes a fresh empty message when none remain.
                if (DbcEdit.messages.Count > nIndex)
                {
                    msgEdit = DbcEdit.messages[nIndex];
                }
                if (DbcEdit.messages.Count == 0)
                {
                    msgEdit = new DBCMessage();
                }
                RefreshDataGridView();

                _isChanged = true;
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
                if (null == dataGridView)
                {
                    dataGridView = dataGridViewMsg;
                }

                var dataGridNode = NetCommWnd.GetSelectRow(dataGridView, true);
                var list = dataGridNode.Keys.ToList();
                if (list.Count <= 0)
                {
                    return;
                }

                dicCopyMsg.Clear();
                bool bLine = true;
                // The key records whether the rows form one block: rows 2, 3, 4 give 2 + 3 - 1 ==
                // 4, true; rows 2 and 4 give 2 + 2 - 1 = 3, not 4, false. A single row counts as a
                // block.
                if (list.Count > 1)
                {
                    bLine = (list.First() + list.Count - 1 == list.Last() ? true : false);
                }
                dicCopyMsg[bLine] = new List<DBCMessage>();
                foreach (var item in list)
                {
                    // Clones keep later edits of the originals out of the buffer; every cloned
                    // signal is unselected.
                    var Msg = DbcEdit.messages[item].Clone();
                    foreach (var sig in Msg.vSignals)
                    {
                        sig.Selected = false;
                    }
                    dicCopyMsg[bLine].Add(Msg);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MsgMenuItemPaste_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }

                MessagePaste(dataGridViewMsg);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MsgMenuItemNextLine_Click(object sender, EventArgs e)
        {
            if (!_enableEdit)
            {
                return;
            }

            MessagePaste(dataGridViewMsg, false);
        }

        public void MessagePaste(DataGridView dataGridView, bool bCurrent = true)
        {
            try
            {
                var dataGridNode = NetCommWnd.GetSelectRow(dataGridView, true);
                var list = dataGridNode.Keys.ToList();
                if (list.Count <= 0 || dicCopyMsg == null || dicCopyMsg.Count <= 0)
                {
                    return;
                }

                // Pasting starts at the first selected row, or just after the last selected row
                // for the next-line variant. Existing rows are overwritten and rows past the end
                // appended: with 6 messages, 3 copied and row 5 selected, row 5 is replaced and
                // two are added, ending at index 7.
                var nStart = list.First();
                if (!bCurrent)
                {
                    nStart = list.Last() + 1;
                }

                var nCount = dicCopyMsg.First().Value.Count;
                var nEnd = nStart + nCount - 1; // 也是最后一帧
                for (int i = nStart, j = 0; i <= nEnd; i++, j++)
                {
                    if (DbcEdit.messages.Count > i)
                    {
                        // Every paste takes fresh clones, so the buffer can be pasted again
                        // without pasted messages sharing objects.
                        DbcEdit.messages[i] = dicCopyMsg.First().Value[j].Clone();
                    }
                    else
                    {
                        DbcEdit.messages.Add(dicCopyMsg.First().Value[j].Clone());
                    }
                }

                // msgEdit becomes the last pasted message before the refresh, because
                // RefreshDataGridView sizes the signal grid from msgEdit.
                msgEdit = DbcEdit.messages[nEnd];

                RefreshDataGridView();

                dataGridView.CurrentCell = dataGridView.Rows[nEnd].Cells[0];

                //设置选中
                for (int i = nStart; i <= nEnd; i++)
                {
                    dataGridView.Rows[i].Selected = true;
                }

                _isChanged = true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MsgMenuItemClear_Click(object sender, EventArgs e)
        {
            // No confirmation and no _enableEdit check here; MenuStripMsg_Opening already refuses
            // to open the menu when editing is off.
            DbcEdit.messages.Clear();
            msgEdit = new DBCMessage();
            RefreshDataGridView();

            _isChanged = true;
        }
        #endregion

        #region 信号

        private void MenuStripSig_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //报文列表有数据且菜单可编辑
            if (this.dataGridViewMsg.RowCount == 0 
                || MenuStripIsCancel(sender, _enableEdit))
            {
                e.Cancel = true;
                return;
            }

            //是否可以粘贴
            if (dicCopySig == null || dicCopySig.Count <= 0)
            {
                MenuItemPaste.Enabled = false;
                MenuItemNextLine.Enabled = false;
            }
            else
            {
                MenuItemPaste.Enabled = Rs485Edit.GetPasteEnabled(dataGridViewSignal);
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

                int nIndex = 0;
                if (dataGridViewSignal != null && dataGridViewSignal.CurrentCell != null)
                {
                    nIndex = dataGridViewSignal.CurrentCell.RowIndex;
                }
                if (msgEdit.vSignals.Count >= nIndex)
                {
                    DBCSignal SigItem = new DBCSignal();
                    // New signals start with a receiver list holding only DBC.DefVector, the same
                    // default the layout add handlers give, so the receiver column shows that
                    // default until receivers are set.
                    SigItem.Receiver = new List<string>() { DBC.DefVector };
                    msgEdit.vSignals.Insert(nIndex, SigItem);

                    // 刷新 
                    dataGridViewSignal.RowCount = 0;
                    dataGridViewSignal.RowCount = msgEdit.vSignals.Count;
                    dataGridViewSignal.CurrentCell = dataGridViewSignal.Rows[nIndex].Cells[0];
                }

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

                int nIndex = 0;
                if (dataGridViewSignal != null && dataGridViewSignal.CurrentCell != null)
                {
                    nIndex = dataGridViewSignal.CurrentCell.RowIndex;
                }
                DBCSignal SigItem = new DBCSignal();
                // When the current signal has bits, the new one takes its byte order and a start
                // just past it: Intel starts after the last bit (15 gives 16); Motorola with a
                // first bit at a byte's bit 0 moves to bit 7 of the next byte (8 gives 23),
                // otherwise one below (12 gives 11).
                if (msgEdit.vSignals.Count > 0)
                {
                    var sig = msgEdit.vSignals[nIndex];
                    if (sig.iLength > 0)
                    {
                        List<UInt32> bit = sig.GetBitIndex();
                        if (sig.Order == 1)
                        {
                            SigItem.iStartBit = bit.Last() + 1;
                        }
                        else if (bit.First() % 8 == 0)
                        {
                            SigItem.iStartBit = bit.First() + 8 + 7;
                        }
                        else 
                        {
                            SigItem.iStartBit = bit.First() - 1;
                        }
                        SigItem.Order = sig.Order;
                    }
                    nIndex++;
                }
                SigItem.Receiver = new List<string>() { DBC.DefVector };
                msgEdit.vSignals.Insert(nIndex, SigItem);

                // 刷新 
                dataGridViewSignal.RowCount = 0;
                dataGridViewSignal.RowCount = msgEdit.vSignals.Count;
                dataGridViewSignal.CurrentCell = dataGridViewSignal.Rows[nIndex].Cells[0];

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

                if (MessageBox.Show(Resource.makeSureDelete, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                DataGridView dataGridView = Rs485Edit.GetDataGridView(sender);
                if (null == dataGridView)
                {
                    dataGridView = dataGridViewSignal;
                }
                var dataGridNode = NetCommWnd.GetSelectRow(dataGridView, false);
                foreach (var item in dataGridNode)
                {
                    msgEdit.vSignals.RemoveAt(item.Key);
                    dataGridView.Rows.RemoveAt(item.Key);
                }
                // Resetting RowCount after the per-row removals brings the virtual grid back in
                // step with msgEdit.vSignals before the layout is rebuilt.
                dataGridView.RowCount = 0;
                dataGridView.RowCount = msgEdit.vSignals.Count;

                // 处理信号布局
                RefreshSignalLayout(msgEdit);

                _isChanged = true;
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
                if (null == dataGridView)
                {
                    dataGridView = dataGridViewSignal;
                }

                var dataGridNode = NetCommWnd.GetSelectRow(dataGridView, true);
                var list = dataGridNode.Keys.ToList();
                if (list.Count <= 0)
                {
                    return;
                }

                // Same block test and clone scheme as the message copy; only signals of the
                // current message are read.
                dicCopySig.Clear();
                bool bLine = true;
                if (list.Count > 1)
                {
                    bLine = (list.First() + list.Count - 1 == list.Last() ? true : false);
                }
                dicCopySig[bLine] = new List<DBCSignal>();
                foreach (var item in list)
                {
                    var sig = msgEdit.vSignals[item].Clone();
                    sig.Selected = false;
                    dicCopySig[bLine].Add(sig);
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

                SignalPaste(dataGridViewSignal);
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

            SignalPaste(dataGridViewSignal, false);
        }

        public void SignalPaste(DataGridView dataGridView, bool bCurrent = true)
        {
            try
            {
                var dataGridNode = NetCommWnd.GetSelectRow(dataGridView, true);
                var list = dataGridNode.Keys.ToList();
                if (list.Count <= 0 || dicCopySig == null || dicCopySig.Count <= 0)
                {
                    return;
                }

                var nStart = list.First();
                if (!bCurrent)
                {
                    nStart = list.Last() + 1;
                }

                // Same overwrite-then-append rule as MessagePaste, applied to msgEdit.vSignals;
                // this method does not call RefreshSignalLayout.
                var nCount = dicCopySig.First().Value.Count;
                var nEnd = nStart + nCount - 1; // 也是最后一帧
                for (int i = nStart, j = 0; i <= nEnd; i++, j++)
                {
                    if (msgEdit.vSignals.Count > i)
                    {
                        msgEdit.vSignals[i] = dicCopySig.First().Value[j].Clone();
                    }
                    else
                    {
                        msgEdit.vSignals.Add(dicCopySig.First().Value[j].Clone());
                    }
                }

                dataGridView.RowCount = 0;
                dataGridView.RowCount = msgEdit.vSignals.Count;
                dataGridView.CurrentCell = dataGridView.Rows[nEnd].Cells[0];

                //设置选中
                for (int i = nStart; i <= nEnd; i++)
                {
                    dataGridView.Rows[i].Selected = true;
                }

                _isChanged = true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemSetReceiver_Click(object sender, EventArgs e)
        {
            try
            {
                bool bChange = false;
                // The parent item adds the first node, or DBC.DefVector when there are no nodes,
                // to each selected signal that lacks it; adding a real node removes DBC.DefVector
                // from that list. The context menu found for the sender is then closed.
                string name = DBC.DefVector;
                if (DbcEdit.Nodes != null && DbcEdit.Nodes.Count > 0)
                {
                    name = DbcEdit.Nodes.First();
                }
                foreach (var row in NetCommWnd.GetSelectRow(dataGridViewSignal, true))
                {
                    var SigItem = msgEdit.vSignals[row.Key];
                    if (SigItem.Receiver.FindIndex(p => p.Equals(name)) == -1)
                    {
                        SigItem.Receiver.Add(name);
                        if (SigItem.Receiver.Contains(DBC.DefVector) && !name.Equals(DBC.DefVector))
                        {
                            SigItem.Receiver.Remove(DBC.DefVector);
                        }
                        bChange = true;
                    }
                }

                if (bChange)
                {
                    dataGridViewSignal.Invalidate();
                    _isChanged = true;
                }

                ContextMenuStrip contextMenuStrip = Rs485Edit.GetContextMenuStrip(sender);
                if (null != contextMenuStrip)
                {
                    contextMenuStrip.Close();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemSetReceiverChild_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem ti = sender as ToolStripMenuItem;
                if (null == ti)
                {
                    return;
                }

                bool bChange = false;
                // The item's Text is the node name set by InitMenuItemReceiver. It is added to
                // every selected signal missing it and DBC.DefVector is dropped, e.g. [DefVector]
                // becomes [A] when A is clicked.
                string name = ti.Text;
                foreach (var row in NetCommWnd.GetSelectRow(dataGridViewSignal, true))
                {
                    var SigItem = msgEdit.vSignals[row.Key];
                    if (SigItem.Receiver.FindIndex(p => p.Equals(name)) == -1)
                    {
                        SigItem.Receiver.Add(name);
                        if (SigItem.Receiver.Contains(DBC.DefVector))
                        {
                            SigItem.Receiver.Remove(DBC.DefVector);
                        }
                        bChange = true;
                    }
                }

                if (bChange)
                {
                    dataGridViewSignal.Invalidate();
                    _isChanged = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemDelReceiver_Click(object sender, EventArgs e)
        {
            try
            {
                bool bChange = false;
                foreach (var row in NetCommWnd.GetSelectRow(dataGridViewSignal, true))
                {
                    var SigItem = msgEdit.vSignals[row.Key];
                    if (SigItem.Receiver.Count > 0)
                    {
                        // Resets each selected signal to the single default receiver, skipping
                        // signals already in that state or with an empty list, so bChange reflects
                        // real edits only.
                        if (SigItem.Receiver.Count != 1 || !SigItem.Receiver[0].Equals(DBC.DefVector))
                        {
                            SigItem.Receiver.Clear();
                            SigItem.Receiver.Add(DBC.DefVector);
                            bChange = true;
                        }
                    }
                }

                if (bChange)
                {
                    dataGridViewSignal.Invalidate();
                    _isChanged = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemClear_Click(object sender, EventArgs e)
        {
            // Removes every signal of the current message only; RefreshDataGridView then reloads
            // both grids.
            msgEdit.vSignals.Clear();
            RefreshDataGridView();

            _isChanged = true;
        }
        #endregion

        #region ECU

        private void MenuStripEcu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //ecu列表菜单是否可编辑
            if (MenuStripIsCancel(sender, _enableEdit))
            {
                e.Cancel = true;
                return;
            }
        }

        private void EcuMenuItemInsertUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }

                int nIndex = 0;
                if (dataGridViewEcu != null && dataGridViewEcu.CurrentCell != null)
                {
                    nIndex = dataGridViewEcu.CurrentCell.RowIndex;
                }
                if (DbcEdit.Nodes.Count >= nIndex)
                {
                    // A new node starts as an empty string; CheckEcu reports it as an empty line,
                    // so dataGridViewEcu_Validating keeps focus in the grid until a name is typed.
                    DbcEdit.Nodes.Insert(nIndex, string.Empty);

                    // 刷新 
                    dataGridViewEcu.RowCount = 0;
                    dataGridViewEcu.RowCount = DbcEdit.Nodes.Count;
                    dataGridViewEcu.CurrentCell = dataGridViewEcu.Rows[nIndex].Cells[0];
                }

                _isChanged = true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void EcuMenuItemInsertDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }

                int nIndex = 0;
                if (dataGridViewEcu != null && dataGridViewEcu.CurrentCell != null)
                {
                    nIndex = dataGridViewEcu.CurrentCell.RowIndex;
                }
                // Below the current row, or at 0 in an empty list, like the message insert.
                if (DbcEdit.Nodes.Count == 0)
                {
                    nIndex = 0;
                }
                else
                {
                    nIndex++;
                }

                DbcEdit.Nodes.Insert(nIndex, string.Empty);

                // 刷新 
                dataGridViewEcu.RowCount = 0;
                dataGridViewEcu.RowCount = DbcEdit.Nodes.Count;
                dataGridViewEcu.CurrentCell = dataGridViewEcu.Rows[nIndex].Cells[0];

                _isChanged = true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void EcuMenuItemDelete_Click(object sender, EventArgs e)
        {
            if (!_enableEdit)
            {
                return;
            }

            if (MessageBox.Show(Resource.makeSureDelete, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            DataGridView dataGridView = Rs485Edit.GetDataGridView(sender);
            if (null == dataGridView)
            {
                dataGridView = dataGridViewEcu;
            }

            // After the selected nodes are removed, RefreshNode resets any transmitter or receiver
            // that named one of them to DBC.DefVector.
            var dataGridNode = NetCommWnd.GetSelectRow(dataGridView, false);
            foreach (var item in dataGridNode)
            {
                DbcEdit.Nodes.RemoveAt(item.Key);
                dataGridView.Rows.RemoveAt(item.Key);
                _isChanged = true;
            }
            dataGridView.RowCount = 0;
            dataGridView.RowCount = DbcEdit.Nodes.Count;

            // 刷新
            RefreshNode();
        }

        private void EcuMenuItemClear_Click(object sender, EventArgs e)
        {
            // With no nodes left, RefreshNode turns every transmitter and receiver that names a
            // node into DBC.DefVector.
            DbcEdit.Nodes.Clear();
            this.dataGridViewEcu.RowCount = 0;

            // 刷新
            RefreshNode();

            _isChanged = true;
        }
        #endregion

        #region 信号布局
        private void MenuStripLayout_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //报文列表有数据,且布局菜单可编辑
            if (this.dataGridViewMsg.RowCount == 0 
                || MenuStripIsCancel(sender, _enableEdit))
            {
                e.Cancel = true;
                return;
            }

            // The Add menu opens only for a selection of free bits: an empty selection, or any bit
            // already in dicSigConf, cancels it.
            var listSelect = GetSelectIndex();
            if (listSelect.Count == 0)
            {
                e.Cancel = true;
                return;
            }

            //判断是否可添加已有信号
            foreach (var nSRow in listSelect)
            {
                if (dicSigConf.ContainsKey(nSRow))
                {
                    e.Cancel = true;
                    return;
                }
            }

            //是否可添加
            int nStart = 0;
            string sIntelAdd = string.Empty;
            // Only the yes or no answer is used here; the click handlers repeat the checks to get
            // the start bit. A failing order disables its item with a reason in the tooltip, and
            // the parent item is disabled only when both fail.
            if (!IsIntelMode(listSelect, ref nStart))
            {
                sIntelAdd = Resource.NoIntelAddFailure;
            }
            this.MenuItemIntel.Enabled = string.IsNullOrWhiteSpace(sIntelAdd);
            MenuItemIntel.ToolTipText = sIntelAdd;

            string sMotorolaAdd = string.Empty;
            if (!IsMotorolaMode(listSelect, ref nStart))
            {
                sMotorolaAdd = Resource.NoMotorolaAddFailure;
            }
            this.MenuItemMotorola.Enabled = string.IsNullOrWhiteSpace(sMotorolaAdd);
            MenuItemMotorola.ToolTipText = sMotorolaAdd;

            string sAdd = string.Empty;
            if (!string.IsNullOrWhiteSpace(sIntelAdd) && !string.IsNullOrWhiteSpace(sMotorolaAdd))
            {
                sAdd = Resource.NotIntelMotorola;
            }
            this.LayoutMenuItemAdd.Enabled = string.IsNullOrWhiteSpace(sAdd);
            LayoutMenuItemAdd.ToolTipText = sAdd;
        }

        private void MenuItemLayoutAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Dispatches on the byte order of sigEdit; an Order other than 0 or 1 adds
                // nothing.
                if (1 == sigEdit.Order)
                {
                    MenuItemIntel_Click(sender, e);
                }
                else if (sigEdit.Order == 0)
                {
                    MenuItemMotorola_Click(sender, e);
                }

                ContextMenuStrip contextMenuStrip = Rs485Edit.GetContextMenuStrip(sender);
                if (null != contextMenuStrip)
                {
                    contextMenuStrip.Close();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemIntel_Click(object sender, EventArgs e)
        {
            try
            {
                // Recomputed at click time; for selected bits 8, 9 and 10 the new signal gets
                // Order 1, start 8 and length 3.
                var listSelect = GetSelectIndex();
                int nStart = 0;
                if (!IsIntelMode(listSelect, ref nStart))
                {
                    return;
                }

                DBCSignal SigItem = new DBCSignal();
                SigItem.Order = (byte)1;    // intel
                SigItem.iStartBit = (UInt32)nStart;
                SigItem.iLength = (UInt32)listSelect.Count;
                SigItem.Receiver = new List<string>() { DBC.DefVector };
                msgEdit.vSignals.Add(SigItem);

                // 刷新 
                dataGridViewSignal.RowCount = 0;
                dataGridViewSignal.RowCount = msgEdit.vSignals.Count;
                // The current cell goes to the new row's name column and editing starts, so the
                // user types the name CheckSignal requires.
                dataGridViewSignal.CurrentCell = dataGridViewSignal.Rows[msgEdit.vSignals.Count - 1].Cells[colName.Index];
                dataGridViewSignal.BeginEdit(false);

                _isChanged = true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemMotorola_Click(object sender, EventArgs e)
        {
            try
            {
                // The start bit is the position IsMotorolaMode returns, e.g. selecting bits 0, 1,
                // 14 and 15 gives start 1 with length 4.
                var listSelect = GetSelectIndex();
                int nStart = 0;
                if (!IsMotorolaMode(listSelect, ref nStart))
                {
                    return;
                }

                DBCSignal SigItem = new DBCSignal();
                SigItem.Order = (byte)0;    // Motorola
                SigItem.iStartBit = (UInt32)nStart;
                SigItem.iLength = (UInt32)listSelect.Count;
                SigItem.Receiver = new List<string>() { DBC.DefVector };
                msgEdit.vSignals.Add(SigItem);

                // 刷新 
                dataGridViewSignal.RowCount = 0;
                dataGridViewSignal.RowCount = msgEdit.vSignals.Count;
                dataGridViewSignal.CurrentCell = dataGridViewSignal.Rows[msgEdit.vSignals.Count - 1].Cells[colName.Index];
                dataGridViewSignal.BeginEdit(false);

                _isChanged = true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion
        
        /// <summary>
        /// 限制文本框内容和格式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBoxCellID_TextChanged(object sender, EventArgs e)
        {
            try
            {
                LimitTextBox txtBoxCell = sender as LimitTextBox;
                if (null == txtBoxCell)
                {
                    return;
                }

                // Parses the text being typed as hex, ignoring text that is empty, longer than 8
                // digits or not hex; e.g. "800" is 2048.
                string value = txtBoxCell.Text;

                UInt32 iValue = 0;
                if (!string.IsNullOrWhiteSpace(value) && (value.Length <= 8) && Regex.IsMatch(value, "^[0-9A-Fa-f]+$"))
                {
                    iValue = Convert.ToUInt32("0x" + value, 16);
                }

                // 2047 is 0x7FF, the largest 11-bit value. A larger ID on a row showing the
                // standard frame type switches the message to extended and repaints only that
                // cell; this handler does not switch it back.
                if (iValue > 2047)
                {
                    int nColIndex = dataGridViewMsg.CurrentCell.ColumnIndex;
                    int nRowIndex = dataGridViewMsg.CurrentCell.RowIndex;
                    var row = dataGridViewMsg.Rows[nRowIndex];

                    string type = string.Empty;
                    if (row.Cells[colFrameType.Index].Value != null)
                    {
                        type = row.Cells[colFrameType.Index].Value.ToString();
                    }
                    // The frame type is read from the cell value, which in virtual mode comes from
                    // OnFrameType through CellValueNeeded.
                    if (type.Equals(Resource.StandardFrame))
                    {
                        DbcEdit.messages[nRowIndex].SetFrame(Resource.ExtendFrame);
                        dataGridViewMsg.Invalidate(dataGridViewMsg.GetCellDisplayRectangle(colFrameType.Index, nRowIndex, false));
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 限制帧类型为标准帧，id不能超过0x7FF
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxCellType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                ComboBox comb = (ComboBox)sender;
                int nColIndex = dataGridViewMsg.CurrentCell.ColumnIndex;
                int nRowIndex = dataGridViewMsg.CurrentCell.RowIndex;
                var row = dataGridViewMsg.Rows[nRowIndex];

                // Choosing the standard frame while the row's ID exceeds 0x7FF clamps the stored
                // ID to 2047, e.g. 1FFFF becomes 7FF, and repaints the ID cell.
                if (nColIndex == colFrameType.Index && comb.Text.Equals(Resource.StandardFrame))
                {
                    string id = string.Empty;
                    if (row.Cells[colMsgID.Index].Value != null)
                    {
                        id = row.Cells[colMsgID.Index].Value.ToString();
                    }

                    UInt32 iId = 0;
                    if (!string.IsNullOrWhiteSpace(id) && (id.Length <= 8) && Regex.IsMatch(id, "^[0-9A-Fa-f]+$"))
                    {
                        iId = Convert.ToUInt32("0x" + id, 16);
                    }

                    if (iId > 2047)
                    {
                        DbcEdit.messages[nRowIndex].nMessage_Id = 2047;
                        dataGridViewMsg.Invalidate(dataGridViewMsg.GetCellDisplayRectangle(colMsgID.Index, nRowIndex, false));
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 点击确定按钮
        /// </summary>
        /// <returns></returns>
        public bool btnOk_Click()
        {
            try
            {
                // EndEdit pushes any cell still being edited into DbcEdit through CellValuePushed,
                // so the checks see the typed text. Checks run as messages, ECUs, then signals and
                // stop at the first error, shown in a message box; true is returned only when all
                // three pass.
                dataGridViewMsg.EndEdit();
                dataGridViewSignal.EndEdit();
                dataGridViewEcu.EndEdit();

                //报文校验
                string sCheck = CheckAllMsg();

                //ECU校验
                if(string.IsNullOrWhiteSpace(sCheck))
                {
                    sCheck = CheckEcu();
                }

                //报文中信号校验
                if (string.IsNullOrWhiteSpace(sCheck))
                {
                    sCheck = CheckAllSignal();
                }

                if (!string.IsNullOrWhiteSpace(sCheck))
                {
                    MessageBox.Show(sCheck, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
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
        /// 刷新报文和信号
        /// </summary>
        private void RefreshDataGridView()
        {
            // Zeroing RowCount before restoring it forces both virtual grids to re-query every
            // cell; the signal grid is sized from msgEdit, so callers set msgEdit first.
            dataGridViewMsg.RowCount = 0;
            dataGridViewMsg.RowCount = DbcEdit.messages.Count;

            dataGridViewSignal.RowCount = 0;
            dataGridViewSignal.RowCount = msgEdit.vSignals.Count;
        }

        /// <summary>
        /// 刷新信号布局
        /// </summary>
        /// <param name="Msg"></param>
        public void RefreshSignalLayout(DBCMessage Msg)
        {
            try
            {
                // dicSigConf maps each bit to the signals covering it and dicSigColor maps it to
                // the colour of the first such signal; both are replaced with new dictionaries on
                // every call.
                dicSigConf = new Dictionary<int, List<DBCSignal>>();
                dicSigColor = new Dictionary<int, Color>();
                int nIndex = 0;
                Color color = listColor[0];
                if (null != Msg && (Msg.vSignals.Count > 0))
                {
                    // 开始位排序
                    var newList = Msg.vSignals.OrderBy(table => table.iStartBit).ToList();
                    foreach (DBCSignal SigItem in newList)
                    {
                        // 每个信号颜色不同
                        color = listColor[nIndex % 8];
                        foreach (var nbit in SigItem.GetBitIndex())
                        {
                            // 不存在
                            if (!dicSigConf.ContainsKey((int)nbit))
                            {
                                dicSigConf.Add((int)nbit, new List<DBCSignal>() { SigItem });
                                dicSigColor.Add((int)nbit, color);
                            }
                            else
                            {
                                dicSigConf[(int)nbit].Add(SigItem);
                            }
                        }

                        nIndex++;
                    }
                }

                // If the signal grid's current row is a signal of this message, it becomes sigEdit
                // and its bits are selected; otherwise the layout's current cell returns to bit 0.
                if (dataGridViewSignal.CurrentCell != null && Msg.vSignals.Count > dataGridViewSignal.CurrentCell.RowIndex)
                {
                    sigEdit = Msg.vSignals[dataGridViewSignal.CurrentCell.RowIndex];
                    RefreshSignalLayout();
                }
                else
                {
                    dataGridViewSigLayout.CurrentCell = dataGridViewSigLayout.Rows[0].Cells[0];
                }

                // Repainting makes the CellPainting handler read the new maps.
                dataGridViewSigLayout.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 刷新选中区域
        /// </summary>
        private void RefreshSignalLayout()
        {
            try
            {
                // Bits with no cell, such as bit 70 on the 8-row classic layout, are skipped; the
                // first remaining cell becomes current and all of them are selected.
                List<UInt32> list = new List<UInt32>();
                if (null != sigEdit)
                {
                    list = sigEdit.GetBitIndex();
                }

                List<DataGridViewCell> cells = new List<DataGridViewCell>();
                foreach (var item in list)
                {
                    var cell = BitToCell(item, dataGridViewSigLayout);
                    if (null != cell)
                    {
                        cells.Add(cell);
                    }
                }

                if (cells.Count > 0)
                {
                    this.dataGridViewSigLayout.CurrentCell = cells.First();
                    foreach (var item in cells)
                    {
                        item.Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 刷新节点内容
        /// 1、更改发送方的时候调用之
        /// 2、在ECU列表里面编辑值
        /// </summary>
        public void RefreshNode()
        {
            // The transmitter items and receiver submenu are rebuilt before reconciliation, so
            // cells reset to DBC.DefVector find a matching combo item.
            InitcolTransmitter();
            InitMenuItemReceiver();
            RefreshDataGridViewTransmitterReceiver();
        }

        /// <summary>
        /// 刷新发送方和接收方，统一跟随节点走
        /// </summary>
        public void RefreshDataGridViewTransmitterReceiver()
        {
            try
            {
                bool bMsgChange = false;
                bool bSigChange = false;
                foreach (DBCMessage Msg in DbcEdit.messages)
                {
                    // 发送方
                    if (!Msg.Transmitter.Equals(DBC.DefVector) && !DbcEdit.Nodes.Contains(Msg.Transmitter))
                    {
                        Msg.Transmitter = DBC.DefVector;
                        bMsgChange = true;
                    }

                    // 信号接收方
                    foreach (var SigItem in Msg.vSignals)
                    {
                        // Loops over a copy so names can be removed from the live Receiver list
                        // inside the loop. With nodes A and B, [A, C] becomes [A], and [C] becomes
                        // empty and then receives DBC.DefVector.
                        List<string> list = new List<string>();
                        list.AddRange(SigItem.Receiver);

                        for (int i = 0; i < list.Count; i++)
                        {
                            if (!list[i].Equals(DBC.DefVector) && !DbcEdit.Nodes.Contains(list[i]))
                            {
                                SigItem.Receiver.Remove(list[i]);
                                bSigChange = true;
                            }
                        }

                        if (SigItem.Receiver.Count == 0)
                        {
                            SigItem.Receiver.Add(DBC.DefVector);
                        }
                    }
                }

                // Only grids whose data changed are repainted.
                if (bMsgChange)
                {
                    dataGridViewMsg.Invalidate();
                }
                if (bSigChange)
                {
                    dataGridViewSignal.Invalidate();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        public static bool MenuStripIsCancel(object sender, bool bEnableEdit)
        {
            //可否编辑
            if (!bEnableEdit)
            {
                return true;
            }

            //是否在EventHandle中获取正确的对象
            ContextMenuStrip contextMenuStrip = sender as ContextMenuStrip;
            if (null == contextMenuStrip)
            {
                return true;
            }

            //是否可以在控件中获取数据
            DataGridView dataGridView = contextMenuStrip.SourceControl as DataGridView;
            if (null == dataGridView)
            {
                return true;
            }

            //右击区域是表头，取消菜单弹出
            Point currPoint = dataGridView.PointToClient(Control.MousePosition);
            if (currPoint.Y < dataGridView.ColumnHeadersHeight)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Cell转成位(行*列)
        /// </summary>
        /// <param name="nRow"></param>
        /// <param name="nCol"></param>
        /// <returns></returns>
        public int CellToBit(int nRow, int nCol)
        {
            // Eight bits per row: row 2, column 3 gives 2 * 8 + 3 = 19. Inverse of BitToCell.
            return nRow * 8 + nCol;
        }

        /// <summary>
        /// 位换算成Cell
        /// </summary>
        /// <param name="nBit"></param>
        /// <returns></returns>
        public DataGridViewCell BitToCell(UInt32 nBit, DataGridView dataGridView)
        {
            try
            {
                // Bit 19 gives row 19 / 8 = 2 and column 19 % 8 = 3; null comes back when the row
                // is beyond the grid, e.g. any bit from 64 up on the 8-row layout.
                int row = (int)(nBit / 8);
                int col = (int)(nBit % 8);

                if (dataGridView.RowCount > row && dataGridView.ColumnCount > col)
                {
                    return dataGridView.Rows[row].Cells[col];
                }

                return null;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// 是否可以增加Intel
        /// </summary>
        /// <param name="listBit"></param>
        /// <param name="nStart"></param>
        /// <returns></returns>
        public bool IsIntelMode(List<int> listBit, ref int nStart)
        {
            try
            {
                bool bResult = false;
                // The selection is one run when its minimum plus count minus one equals its
                // maximum, since each selected cell gives a distinct bit: 8, 9, 10 gives 8 + 3 - 1
                // = 10, start 8; 8 and 10 give 9, not 10, so false. An empty list makes Min throw,
                // which the catch turns into false.
                if (listBit.Min() + listBit.Count - 1 == listBit.Max())
                {
                    nStart = listBit.Min();
                    bResult = true;
                }

                return bResult;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 是否可以增加Motorola
        /// </summary>
        /// <param name="listBit"></param>
        /// <param name="nStart"></param>
        /// <returns></returns>
        public bool IsMotorolaMode(List<int> listBit, ref int nStart)
        {
            try
            {
                List<int> listTemp = new List<int>();
                // temp starts at the highest selected bit below the lowest plus 8. The loop walks
                // count steps down through a byte and, after bit 0 of a byte, jumps to bit 7 of
                // the next (temp + 15), building the expected bit set in reverse.
                int temp = listBit.Where(p => p < listBit.Min() + 8).ToList().Max();
                for (int i = 0; i < listBit.Count; i++)
                {
                    listTemp.Insert(0, temp);
                    if (temp % 8 == 0)
                    {
                        temp = temp + 15;
                    }
                    else
                    {
                        temp = temp - 1;
                    }
                }
                // Every expected bit must be selected. For 0, 1, 14, 15 the walk visits 1, 0, 15,
                // 14, all present, and nStart is 1, the first position walked, which ends up last
                // in listTemp.
                foreach (var item in listTemp)
                {
                    if (!listBit.Contains(item))
                    {
                        return false;
                    }
                }
                nStart = listTemp.Last();
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        public List<int> GetSelectIndex()
        {
            List<int> result = new List<int>();

            // Converts the layout's selected cells to bit numbers through CellToBit, in
            // SelectedCells order, so callers rely on Min, Max and Contains rather than positions.
            foreach (DataGridViewCell cell in dataGridViewSigLayout.SelectedCells)
            {
                int row = cell.RowIndex;
                int col = cell.ColumnIndex;
                int bit = CellToBit(row, col);
                result.Add(bit);
            }

            return result;
        }

        public string CheckAllMsg()
        {
            string sError = string.Empty;
            try
            {
                int nMsg = 0;
                // Returns the first problem as localized text, or an empty string: a blank name,
                // or a name or ID repeated later in the list. Searching from nMsg + 1 reports each
                // pair once with 1-based rows, e.g. equal IDs at indexes 0 and 3 give rows 1 and
                // 4; name comparison is case-sensitive.
                while (nMsg < DbcEdit.messages.Count)
                {
                    if (string.IsNullOrWhiteSpace(DbcEdit.messages[nMsg].Name))
                    {
                        sError = string.Format(Resource2.LineIsEmpty, colMsgName.HeaderText, nMsg + 1);
                        return sError;
                    }

                    //报文名称一样
                    int nSameMsgName = DbcEdit.messages.FindIndex(nMsg + 1, p => p.Name.Equals(DbcEdit.messages[nMsg].Name));
                    if (nSameMsgName != -1)
                    {
                        sError = string.Format(ResourceN.SameLineInfo, colMsgName.HeaderText, nMsg + 1, nSameMsgName + 1);
                        return sError;
                    }

                    //报文ID一样
                    int nSameMsgID = DbcEdit.messages.FindIndex(nMsg + 1, p => p.nMessage_Id == DbcEdit.messages[nMsg].nMessage_Id);
                    if (nSameMsgID != -1)
                    {
                        sError = string.Format(ResourceN.SameLineInfo, colMsgID.HeaderText, nMsg + 1, nSameMsgID + 1);
                        return sError;
                    }

                    nMsg++;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }

            return sError;
        }

        public string CheckAllSignal()
        {
            string sError = string.Empty;
            try
            {
                int nMsg = 0;
                // Runs CheckSignal on each message in order and wraps the first failure with its
                // 1-based message row.
                foreach (DBCMessage Msg in DbcEdit.messages)
                {
                    string check = CheckSignal(Msg);
                    if (!string.IsNullOrWhiteSpace(check))
                    {
                        sError = string.Format(Resource2.MessageListLine, nMsg + 1, check);
                        return sError;
                    }

                    nMsg++;
                }

                return sError;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return sError;
            }
        }

        public string CheckSignal(DBCMessage MsgItem)
        {
            string sError = string.Empty;
            try
            {
                int nSig = 0;
                // Each signal needs a non-blank name and a nonzero length, and names must be
                // unique within the message, compared case-sensitively against later rows only;
                // start bits and overlaps are not checked here.
                while (nSig < MsgItem.vSignals.Count)
                {
                    // 是否为空
                    if (string.IsNullOrWhiteSpace(MsgItem.vSignals[nSig].strName))
                    {
                        sError = string.Format(Resource2.SignalListLineIsEmpty, nSig + 1, colName.HeaderText);
                        return sError;
                    }

                    if (MsgItem.vSignals[nSig].iLength == 0)
                    {
                        sError = string.Format(Resource2.SignalListLineIsEmpty1, nSig + 1, colLen.HeaderText);
                        return sError;
                    }

                    //信号名称一样
                    int nSame = MsgItem.vSignals.FindIndex(nSig + 1, p => p.strName.Equals(MsgItem.vSignals[nSig].strName));

                    // 是否有相同的,但是是从下一个开始搜索
                    if (nSame != -1)
                    {
                        sError = string.Format(ResourceN.SignalListeSameAsLine, nSig + 1, nSame + 1, colName.HeaderText);
                        return sError;
                    }

                    nSig++;
                }

                return sError;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return sError;
            }
        }

        public string CheckEcu()
        {
            string sError = string.Empty;
            try
            {
                int nEcu = 0;
                // Node names must be non-blank and unique; nEcu tracks the position because
                // foreach gives no index, and FindIndex searches only later entries.
                foreach (string item in DbcEdit.Nodes)
                {
                    if (string.IsNullOrWhiteSpace(item))
                    {
                        sError = string.Format(Resource2.LineIsEmpty, colEcu.HeaderText, nEcu + 1);
                        return sError;
                    }

                    int nSame = DbcEdit.Nodes.FindIndex(nEcu + 1, p => p.Equals(item));
                    if (nSame != -1)
                    {
                        sError = string.Format(ResourceN.EcuListeSameAsLine, nEcu + 1, nSame + 1, colEcu.HeaderText);
                        return sError;
                    }

                    nEcu++;
                }

                return sError;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return sError;
            }
        }

        public static void dataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e, DataGridViewHeadMenu dgvHeadMenu)
        {
            try
            {
                // 右击鼠标
                if (e.Button == MouseButtons.Right && null != dgvHeadMenu)
                {
                    DataGridView data = sender as DataGridView;
                    if (null == data)
                    {
                        return;
                    }

                    // 在鼠标处显示
                    dgvHeadMenu.Show(Control.MousePosition.X, Control.MousePosition.Y);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
    }
}
