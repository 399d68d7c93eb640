/*
 * Shows a DBC database as grid rows and lets the user pick, edit, sort, hide, find and tag its
 * signals. Each row in DBCView.listDBCViewInfo stands for one signal in DBCView.dbcData. Init
 * fills both from a file or from the passed DBC. After that the grid reads rows through
 * CellValueNeeded, and edits go through CellValuePushed and the menu handlers, which update the
 * row and the model signal together. Two flags track state. _isDbcChanged records any change,
 * while _isDbcFileChanged records unsaved content and drives the "*" in the title and the
 * CheckDBCSave prompt. btnOk_Click turns the selected rows into SendDBCinfo and then runs the CAN,
 * cycle-time and count checks on it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CommonCtrl;
using Common;

namespace Steps
{
    /// <summary>
    /// Form that loads, edits, saves and selects signals of a DBC file. The grid runs in virtual
    /// mode over DBCView.listDBCViewInfo, and every edit is also written into DBCView.dbcData.
    /// </summary>
    public partial class CanDbcEdit : Form
    {
        /// <summary>
        /// Exposes _isDbcChanged directly. Setting it has no side effect and does not refresh the
        /// title.
        /// </summary>
        public bool isDbcChanged
        {
            get { return _isDbcChanged; }
            set { _isDbcChanged = value;}
        }
        /// <summary>
        /// Setting this only changes the field. The "*" in the title follows at the next
        /// RefreshTitle call, and CheckDBCSave reads the flag to decide whether to ask about
        /// saving.
        /// </summary>
        public bool isDbcFileChanged
        {
            get { return _isDbcFileChanged; }
            set  {  _isDbcFileChanged = value; }
        }
        /// <summary>
        /// Plain field access. txtBoxLoadFilePath is filled from this value only in DisplayManage,
        /// btnNew_Click, btnOpen_Click and OnDBCSave, so setting it anywhere else leaves the path
        /// box unchanged.
        /// </summary>
        public string DBCFilePath
        {
            get { return _DBCFilePath; }
            set { _DBCFilePath = value; }
        }
        /// <summary>
        /// Set from the passed DBC in the constructor and overwritten only in btnOk_Click, after
        /// all checks pass. Typing in the CAN ID box marks a change but does not update this value.
        /// </summary>
        public uint CanID
        {
            get { return _CanID; }
            set { _CanID = value; }
        }
        /// <summary>
        /// Null until GetSendDBC first runs. GetSendDBC assigns a new DBC, and AddSelectDbc then
        /// replaces it again with the model's Clone, whose message list is rebuilt from the
        /// selection.
        /// </summary>
        public DBC SendDBCinfo
        {
            get { return _SendDBCinfo; }
            set { _SendDBCinfo = value; }
        }
        /// <summary>
        /// Set in the constructor before InitializeComponent. Init, DisplayManage, the Load handler
        /// and the menus all read it, so changing it after construction does not rebuild the
        /// hidden-column list or the header menu.
        /// </summary>
        public ShowMode DBCShowMode
        {
            get { return _DBCShowMode; }
            set { _DBCShowMode = value; }
        }

        /// <summary>
        /// Set by any change, including selection, path or CAN ID edits.
        /// </summary>
        private bool _isDbcChanged = false;
        /// <summary>
        /// Set only by content changes. It drives the "*" in the title and the save prompt.
        /// </summary>
        private bool _isDbcFileChanged = false;
        private uint _CanID = 0;
        private DBC _SendDBCinfo = null;
        /// <summary>
        /// Holds both the view rows and the DBC model. Every row index used by the grid handlers
        /// indexes its current listDBCViewInfo, and sort, hide, display and the edit dialogs
        /// replace that list.
        /// </summary>
        private Common.DBCview DBCView = new DBCview();
        
        private string _DBCFilePath = string.Empty;
        /// <summary>
        /// Read by RefreshEnable from the Load handler, so it must be set before the form loads to
        /// lock the grid and the top panel. Select-all, hide, delete and the context menu also
        /// check it each time they run.
        /// </summary>
        public bool EnableEdit { get { return _enableEdit; } set { _enableEdit = value;  }}
        /// <summary>
        /// Taken from the passed DBC and shown by DisplayManage. The check box handler updates it,
        /// and each DbcDataEditWnd receives it. btnOk_Click writes the check box state, not this
        /// property, into SendDBCinfo.
        /// </summary>
        public bool IsCanFD { get; set; }

        /// <summary>
        /// Chooses which columns, menus and checks apply: EditMode edits and saves, SendMode picks
        /// signals to send, RedisplayMode is read-only, and CtrlCanData adds a 10-message limit.
        /// </summary>
        public enum ShowMode
        {
            EditMode = 0,
            SendMode,
            RedisplayMode,
            CtrlCanData
        }
        private ShowMode _DBCShowMode;
        /// <summary>
        /// Stays null until DBCEdit_Load creates it. ColumnHeaderMouseClick checks for null, so a
        /// header right-click before Load shows no menu.
        /// </summary>
        CommonCtrl.DataGridViewHeadMenu dataGridViewHeadMenu = null;
        /// <summary>
        /// Names of the columns the header menu starts hidden. SendModeDisplay,
        /// RedisplayModeDisplay, CtrlCanDataDisplay and RefreshEnable fill it. In EditMode it stays
        /// empty unless editing is disabled in CtrlCanData.
        /// </summary>
        private List<string> _listMenuItemHidden = new List<string>();
        /// <summary>
        /// Replaced by the constructor argument and passed unchanged to every DbcDataEditWnd opened
        /// from this form.
        /// </summary>
        private SysConfigParam _sysConfig = new SysConfigParam();
        /// <summary>
        /// Row and column saved by GetCurrentCellIndex before an edit dialog opens and restored
        /// after it closes. When the grid has no current cell, the previous values stay in place.
        /// </summary>
        private int _CurRowIndex = 0;
        private int _CurColIndex = 0;
        private bool _isLoading; 
        private bool _enableEdit = true;

        /// <summary>
        /// True after Hide. Sorting then keeps the filtered set, and Display clears the flag.
        /// </summary>
        private bool _bHiddenRow;
        /// <summary>
        /// The custom-variable groups, replaced by the constructor argument. InitSigMenuItemCusVar
        /// builds the Set submenu from it, MenuItemCusVarSub_Click checks names against it, and the
        /// double-click editor resolves a signal's groups through it.
        /// </summary>
        private Grouping GroupsEdit = new Grouping();
        private FindWnd findWnd = null;
        /// <summary>
        /// Raised by the find window's FindEvent. DBCView.FindIndex turns the window's search terms
        /// into matching row indices. The result goes back through FindResEvent, and when nothing
        /// matched the event is sent as newly created, with no field set.
        /// </summary>
        private void OnFindDBC(object sender, EventArgs e)
        {
            try
            {
                if (findWnd != null && findWnd.dicFind.Count>0)
                {
                    List<int> listindex = DBCView.FindIndex(findWnd.dicFind);
                    FindWnd.FindResultEvent eve = new FindWnd.FindResultEvent();
                    if (listindex.Count ==0)//未查找到
                    {
                        findWnd.FindResEvent?.Invoke(this, eve);
                        return;
                    }
                    int rowIndex = dataGridViewDBCEditShow.CurrentCell.RowIndex;
                    int nIndex=0;
                    // The next match is the first index above the current row, and if none is
                    // above it the search wraps to the first match. This assumes listindex is in
                    // ascending row order. With matches [3, 8, 15]: from row 8 it goes to 15 and
                    // reports bLast; from row 15 it wraps to 3.
                    if (listindex.Last() > rowIndex)
                    {
                        nIndex = listindex.Find(p => (p > rowIndex));
                    }
                    else
                    {
                        nIndex =listindex.First();
                    }
                    // The row count passed in is the current one, so SetDataGridView only moves
                    // the current cell and scrolls to nIndex.
                    SetDataGridView(dataGridViewDBCEditShow, dataGridViewDBCEditShow.RowCount, nIndex);
                    // bLast tells the find window that this is the last match, so the next search
                    // wraps to the first one.
                    if (nIndex == listindex.Last())
                    {
                        eve.bLast = true;
                    }
                    eve.bFind = true;
                    eve.nIndex = nIndex;
                    findWnd.FindResEvent?.Invoke(this, eve);
                }
            }
            catch (Exception ex)
            {Common.LogFile.LogErr( ex.ToString());}
        }
        /// <summary>
        /// Static so it works on any grid. An index outside 0..RowCount-1 only reapplies the row
        /// count and leaves the current cell where it was.
        /// </summary>
        public static void SetDataGridView(DataGridView dataGridView,int nRowCount,int nSelectIndex)
        {
            try
            {
                  dataGridView.RowCount = nRowCount;
                if(nSelectIndex>=0&&nSelectIndex<dataGridView.RowCount)
                {
                    int displayRowsCount = dataGridView.DisplayedRowCount(false);
                    // The grid scrolls only when the target row lies outside the visible rows. The
                    // Invalidate that follows repaints the virtual-mode cells.
                    if(nSelectIndex < dataGridView.FirstDisplayedScrollingRowIndex|| nSelectIndex > dataGridView.FirstDisplayedScrollingRowIndex+displayRowsCount)
                    {
                        dataGridView.FirstDisplayedScrollingRowIndex = nSelectIndex;
                    }
                    // Column 0 is the read-only index column, so the found row gets focus without
                    // an editable cell entering edit mode.
                    dataGridView.CurrentCell = dataGridView.Rows[ nSelectIndex].Cells[0];
                    dataGridView.Invalidate(); 
                }
            }
            catch(Exception ex)
            { LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// The DBC argument supplies the path, CAN ID, CAN FD flag and, through Init, the
        /// preselection. CusVarGroup becomes GroupsEdit and feeds the custom-variable submenu.
        /// </summary>
        public CanDbcEdit(SysConfigParam sysConfig,DBC DBCinfo,ShowMode Showmode,Grouping CusVarGroup)
        {
            // _isLoading stays true until DisplayManage has filled the path, CAN ID and CAN FD
            // controls. This keeps their change handlers from marking the DBC as changed during
            // construction.
            _isLoading = true;
            _sysConfig = sysConfig;
            DBCFilePath = DBCinfo.DBCFilePath;
            DBCShowMode = Showmode;
            CanID = DBCinfo.CanID;
            IsCanFD = DBCinfo.IsCanFD;
            GroupsEdit = CusVarGroup;
            // InitializeComponent has to run before RefreshLanguage, Init and
            // InitSigMenuItemCusVar, because they use the columns and menu items it creates.
            InitializeComponent();
            RefreshLanguage();
            Init(DBCinfo);
            InitSigMenuItemCusVar();
            DisplayManage();
            _isLoading = false;
        }

        /// <summary>
        /// Loads the view and model, sizes the grid and applies the preselection. Because it is
        /// public it can run again, but it does not reset isDbcChanged, the hidden-row state or the
        /// sort glyphs.
        /// </summary>
        public void Init(DBC DBCinfo)
        {
            try
            {
                // In edit and send modes, an existing file on disk is the source of the grid and
                // the passed DBC only supplies the preselection. Otherwise the grid is built
                // directly from the passed DBC.
                if (ShowMode.EditMode == DBCShowMode || DBCShowMode == ShowMode.SendMode)
                {
                    if(System.IO.File.Exists(DBCFilePath))
                    {
                       // When the path names an existing file, that file is the source of the
                       // rows. The passed DBC's messages are then used only for matching in
                       // InitSelectDBC.
                       DBCView.LoadViewInfo(DBCFilePath);
                    }
                    else
                    {
                        // The rows are built from the passed DBC, and dbcData then refers to that
                        // same object as DBCinfo.
                        DBCView.listDBCViewInfo = DBCView.GetAllDBCViewInfo(DBCinfo);
                        DBCView.dbcData = DBCinfo;
                    }
                }
                else
                {
                    DBCView.listDBCViewInfo = DBCView.GetAllDBCViewInfo(DBCinfo);
                    DBCView.dbcData = DBCinfo;
                }
                // The combo items are filled before the row count is set, so the first ReadWrite
                // cells shown already have matching list entries.
                InitComboBoxReadWrite();
                // The row count is set before InitSelectDBC. Virtual cells read the rows on
                // demand, so the selections applied afterwards appear at the next repaint.
                RefreshRowCount();
                InitSelectDBC(DBCinfo);
            }
            catch (Exception ex)
            { Common.LogFile.LogErr(ex.ToString()); }
        }
        public  void InitComboBoxReadWrite()
        {
            try
            {
                colReadWrite.Items.Clear();
                // The combo items are the enum names as text. The ReadWrite strings shown and
                // pushed for each row must equal one of these, or the grid raises DataError for
                // the cell.
                DBC.ReadWrite[] comboType = new DBC.ReadWrite[] { DBC.ReadWrite.Read, DBC.ReadWrite.Write, DBC.ReadWrite.ReadWrite };
                foreach (DBC.ReadWrite items in comboType)
                {
                    colReadWrite.Items.Add(items.ToString());
                }
            }
            catch (Exception ex)
            { Common.LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// Copies the selection and the per-signal settings of a DBC into the matching view rows
        /// and model signals. A null DBC is logged and changes nothing.
        /// </summary>
        private void InitSelectDBC(DBC DBCSelect)
        {
            try
            {
                if (DBCSelect == null)
                {
                    LogFile.LogHit(string.Format("DBCSelect == null"));
                    return;
                }
                // The channel-data mode shows the database without restoring any selection or
                // per-signal settings.
                if (_DBCShowMode == ShowMode.CtrlCanData)//通道管理数据库
                {
                    return;
                }
                // Only signals present in DBCSelect are touched. Rows without a counterpart keep
                // the Select value they got when the rows were built.
                foreach (var msg in DBCSelect.messages)
                {
                    foreach (var sig in msg.vSignals)
                    {
                            // A view row is matched to a preselected signal by message name,
                            // signal name and start bit. StartBit is held as text in the view, so
                            // the bit number is compared as a string. Signals with no matching row
                            // are left unselected.
                            int index = DBCView.listDBCViewInfo.FindIndex(t => t.MessageList.Equals(msg.Name) && t.SignalName.Equals(sig.strName)&&t.StartBit.Equals(sig.iStartBit.ToString()));
                            if (-1 != index)
                            {
                                DBCView.listDBCViewInfo[index].Select = true;
                                DBCView.listDBCViewInfo[index].strGroup = sig.GetCustomVarStr();
                                DBCView.listDBCViewInfo[index].strValue = sig.GetValue();
                                DBCView.listDBCViewInfo[index].RawValue = sig.GetRawValue();
                                DBCView.listDBCViewInfo[index].StepLength = sig.StepLength.ToString();
                                DBCView.listDBCViewInfo[index].CycleTime = sig.CycleTime.ToString();
                                DBCView.listDBCViewInfo[index].ReadWrite = sig.ReadWrite.ToString();
                                // The model receives a clone of the caller's signal, so later
                                // edits in this form do not write back into the DBC passed to the
                                // constructor.
                                DBCView.dbcData.InitSigFromInfo(DBCView.listDBCViewInfo[index], sig.Clone());
                            }
                    }
                }
            }
            catch (Exception ex)
            {Common.LogFile.LogErr(ex.ToString());}
        }
        /// <summary>
        /// EditMode has no case, so it keeps every column and control as designed. Filling the
        /// three controls afterwards fires their change handlers, which do nothing while the
        /// constructor still has _isLoading set.
        /// </summary>
        private void DisplayManage()
        {
            try
            {
                switch (DBCShowMode)
                {
                    case ShowMode.SendMode: SendModeDisplay(); break;
                    case ShowMode.RedisplayMode: RedisplayModeDisplay(); break;
                    case ShowMode.CtrlCanData: CtrlCanDataDisplay(); break; 
                }
                txtBoxLoadFilePath.Text = DBCFilePath;
                limitTextBoxCanID.Text = CanID.ToString();
                checkBoxCanFD.Checked = IsCanFD;
            }
            catch (Exception ex)
            {Common.LogFile.LogErr(string.Format("DisplayManage函数异常消息:{0}," , ex.ToString()));}
        }
        private void SendModeDisplay()
        {
            // These hidden-column lists must be set before DBCEdit_Load builds the header menu
            // from _listMenuItemHidden. Changing them after Load has no effect on that menu.
            _listMenuItemHidden = new List<string> { colReadWrite.Name, colGroups.Name };
        }
        /// <summary>
        /// Besides making the grid read-only and hiding the check column, this mode also makes the
        /// context menu cancel itself on opening.
        /// </summary>
        private void RedisplayModeDisplay()
        {
            dataGridViewDBCEditShow.ReadOnly = true;
            _listMenuItemHidden = new List<string> { colCheck.Name };
        }
        /// <summary>
        /// Channel-data mode hides the cycle, step, read/write and groups columns. It also removes
        /// the load button and keeps the path box read-only, so the file cannot be swapped from
        /// this form.
        /// </summary>
        private void CtrlCanDataDisplay()
        {
            _listMenuItemHidden = new List<string> { colCycle.Name, colStep.Name, colReadWrite.Name, colGroups.Name  };
            buttonLoadFile.Visible = false;
            txtBoxLoadFilePath.ReadOnly = true;
        }

        /// <summary>
        /// Replaces the designer texts with resource strings. RefreshTitle runs first, while both
        /// change flags are still false, so the title starts without a "*".
        /// </summary>
        private void RefreshLanguage()
        {
            RefreshTitle();
            labelDBCFolder.Text = Common.Resource.Resource.directory;
            lbltxtCanID.Text = Common.Resource.Resource.CanID;
            colIndex.HeaderText = Common.Resource.Resource.index;
            colCheck.HeaderText = Common.Resource.Resource.select;
            colMessageList.HeaderText = Common.Resource.Resource.MessageList;
            colInformationName.HeaderText = Common.Resource.Resource.SignalName;
            colUnit.HeaderText = Common.Resource.Resource.unit;
            colChangeRatio.HeaderText = Common.Resource.Resource.ChangeRatio;
            colChangeOffset.HeaderText = Common.Resource.Resource.ChangeOffset;
            colStartBit.HeaderText = Common.Resource.Resource.StartBit;
            colBitWidth.HeaderText = Common.Resource.Resource.BitWidth;
            // The "(Hex)" and "(ms)" suffixes are added to the localized names to mark each
            // column's number format.
            colRawValue.HeaderText = string.Format("{0}(Hex)", Common.Resource.Resource.RawValue);
            colValue.HeaderText = Common.Resource.Resource.ActualValue;
            colMin.HeaderText = Common.Resource.Resource.minValue;
            colMax.HeaderText = Common.Resource.Resource.maxValue;
            colSigned.HeaderText = Common.Resource.Resource.Signed;
            colOrder.HeaderText = Common.Resource.Resource.Order;
            colCommen.HeaderText = Common.Resource.Resource.comment;
            colReadWrite.HeaderText = Common.Resource.Resource.ReadWrite;
            colStep.HeaderText = Common.Resource.Resource.StepLength;
            colCycle.HeaderText = string.Format("{0}(ms)", Common.Resource.Resource.CycleTime);
            colMsgID.HeaderText = Common.Resource.Resource.message +" ID(Hex)";
            colFrameType.HeaderText = Common.Resource.Resource.FrameType;
            colFrameFormat.HeaderText = Common.Resource.Resource.FrameFormat;
            toolStripMenuItemNew.Text = Common.Resource.Resource.add;
            colGroups.HeaderText = Common.Resource.Resource.CustomVar;//自定义变量
            MenuItemSelect.Text = Common.Resource.Resource.select;
            MenuItemCancel.Text = Common.Resource.Resource.cancel;
            MenuItemDel.Text = Common.Resource.Resource.delete;
            MenuItemSelectAll.Text = Common.Resource.Resource.selectAll;
            MenuItemInvertSelect.Text = Common.Resource.Resource.InverseSelection;
            toolStripMenuItemEdit.Text = Common.Resource.Resource.Edit;
            MenuItemHidden.Text = Common.Resource.Resource.hide;
            MenuItemDisplay.Text = Common.Resource.Resource.display;
            MenuItemFind.Text = Common.Resource.Resource.find;

            MenuItemSetCusVar.Text = Common.Resource.Resource.SetCusVar;//设置自定义变量
            MenuItemDelCusVar.Text = Common.Resource.Resource.DelCusVar;//删除自定义变量
        }
        /// <summary>
        /// Rebuilds the Set submenu from GroupsEdit. Clearing it first means a rebuild after a
        /// group change does not duplicate entries.
        /// </summary>
        private void InitSigMenuItemCusVar()
        {
            try
            {
                MenuItemSetCusVar.DropDownItems.Clear();
                int index = 1;
                foreach (var var in GroupsEdit.ListCusGroup)
                {
                    ToolStripMenuItem Item1 = new ToolStripMenuItem();
                    // The item name carries CusType after the first underscore.
                    // MenuItemCusVarSub_Click reads it back with Substring, and the menu text
                    // carries the variable name.
                    Item1.Name = string.Format("MenuItemCusVar{0}_{1}", index + 1, var.CusType);
                    Item1.Text = var.Name ;
                    Item1.Click += new EventHandler(MenuItemCusVarSub_Click);
                    MenuItemSetCusVar.DropDownItems.Add(Item1);
                    index++;
                }
            }
            catch (Exception ex)
            { LogFile.LogErr(ex.ToString()); }
        }
        private void DBCEdit_Load(object sender, EventArgs e)
        {
            // RefreshEnable may add colCheck to the hidden list, so it has to run before
            // InitDBCEditHeadMenu reads that list.
            RefreshEnable();
            InitDBCEditHeadMenu();
        }
       /// <summary>
       /// This is the only place the hidden list reaches the header menu, so the mode methods and
       /// RefreshEnable must already have filled it. The four key columns go in as the freeze list.
       /// </summary>
       private void InitDBCEditHeadMenu()
        {
            List<string> _listMenuItemFreeze = new List<string> { colIndex.Name, colMessageList.Name, colMsgID.Name, colInformationName.Name};
            dataGridViewHeadMenu = new CommonCtrl.DataGridViewHeadMenu(dataGridViewDBCEditShow, new List<string>(),_listMenuItemFreeze, _listMenuItemHidden);
        }
        /// <summary>
        /// Does nothing when editing is enabled. It never re-enables anything, so setting
        /// EnableEdit back to true after Load leaves the grid and the panel locked.
        /// </summary>
        private void RefreshEnable()
        {
            try
            {
                if (!_enableEdit)
                {
                    dataGridViewDBCEditShow.ReadOnly = true;
                    // Every control in the top panel except labels is disabled, which covers the
                    // load button, path box, CAN ID box and CAN FD check box.
                    foreach (Control control in panelTop.Controls)
                    {
                        if (null == control as Label)
                        { control.Enabled = false; }
                    }
                    if (DBCShowMode == ShowMode.CtrlCanData && (!_listMenuItemHidden.Contains(colCheck.Name)))
                    {
                        _listMenuItemHidden.Add(colCheck.Name);
                    }
                }
            }
            catch (Exception ex)
            {Common.LogFile.LogErr(ex.ToString());}
        }
        /// <summary>
        /// The close is cancelled only when the user agrees to save and OnDBCSave then fails or its
        /// path dialog is cancelled. Answering No closes the form and discards the changes.
        /// </summary>
        public void DBCEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!CheckDBCSave())
            { e.Cancel = true; }
        }
        /// <summary>
        /// The find window is shown with Show as its own form, so it is closed here explicitly when
        /// this form closes.
        /// </summary>
        public void DBCEdit_FormClosed(object sender, FormClosedEventArgs e)
        {
            CloseFindWnd();
        }
        public void CloseFindWnd()
        {
            if (findWnd != null)
            {
                findWnd.Close();
            }
        }
        public void RefreshRowCount()
        {
            try
            {
                // Resetting to 0 first forces every row to be recreated even when the count is
                // unchanged. Without it, cells would keep state such as the cached range tooltips.
                dataGridViewDBCEditShow.RowCount = 0;
                dataGridViewDBCEditShow.RowCount = DBCView.listDBCViewInfo.Count;
            }
            catch (Exception ex)
            {Common.LogFile.LogErr(ex.ToString());}
        }
        /// <summary>
        /// Builds the editor name, two spaces and the path, with "*" added for unsaved content.
        /// With an empty path only the editor name and its spaces remain.
        /// </summary>
        private void RefreshTitle()
        {
            try
            {
                string strTitle = string.Empty;
                strTitle = string.Format("{0} ", Common.Resource.Resource.dbcEditor);
                // The "*" reflects only isDbcFileChanged, which tracks content changes that need
                // saving. Selection and path changes set isDbcChanged alone and do not mark the
                // title.
                if (isDbcFileChanged)
                {
                    strTitle = strTitle + " " + DBCFilePath + "*";
                }
                else
                {
                    strTitle = strTitle + " " + DBCFilePath;
                }
                this.Text = strTitle;
                // When hosted in a NetCommItem inside a NetCommWnd, the same title is also pushed
                // to the outer window through RefreshText.
                if (this.ParentForm != null && this.ParentForm is NetCommItem)
                {
                    NetCommItem commItem = this.ParentForm as NetCommItem;
                    if (commItem.ParentForm != null && commItem.ParentForm is NetCommWnd)
                    {
                        CommItemEvent commItemEvent = new CommItemEvent();
                        commItemEvent.Title = strTitle;
                        ((NetCommWnd)commItem.ParentForm).RefreshText?.Invoke(this, commItemEvent);
                    }
                }
            }
            catch (Exception ex)
            {Common.LogFile.LogErr(ex.ToString());}
        }
        /// <summary>
        /// Shared by the path and CAN ID boxes. It only flags a change. The CAN ID itself is parsed
        /// from the box later, in btnOk_Click.
        /// </summary>
        private void txt_TextChanged(object sender, EventArgs e)
        {
            if (!_isLoading)
            {
                _isDbcChanged = true;
                RefreshTitle();
            }
        }
        /// <summary>
        /// Unlike the text handler, this also copies the check state into IsCanFD, so edit dialogs
        /// opened afterwards get the new value.
        /// </summary>
        private void checkBoxCanFD_CheckedChanged(object sender, EventArgs e)
        {
            if (!_isLoading)
            {
                _isDbcChanged = true;
                RefreshTitle();
                IsCanFD = checkBoxCanFD.Checked;
            }
        }
        /// <summary>
        /// The grid calls this for every visible cell in virtual mode. A request outside the row
        /// list, or past the column types in DBCview.Default, leaves the cell empty.
        /// </summary>
        private void dataGridViewDBCEditShow_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0||e.RowIndex>= DBCView.listDBCViewInfo.Count|| e.ColumnIndex >= Common.DBCview.Default.Count())
            {
                return;
            }
           Common.DBCview.Info DBCViewInfo = DBCView.listDBCViewInfo[e.RowIndex];
           // Grid columns map to view fields by position. DBCview.Default[i] must list the types
           // in the same order as the columns added in InitializeComponent. If a column is
           // inserted or moved without matching that list, every cell after it shows and writes
           // the wrong field.
           DBCview.Type columnType = Common.DBCview.Default[e.ColumnIndex];
            switch (columnType)
            {
                case Common.DBCview.Type.Index://序号
                    // The index column shows the row's current position plus one. Numbers follow
                    // sorting and hiding instead of staying with a signal, so row 0 shows "1".
                    OnIndex(e);
                    break;
                case Common.DBCview.Type.Check://选中
                    OnCheck(DBCViewInfo,e);
                    break;
                // Every other column, including the editable ones, is read from the view row
                // through DBCview.GetValue.
                default: e.Value = Common.DBCview.GetValue(columnType, DBCViewInfo);
                    break;           
            }
        }
        private void dataGridViewDBCEditShow_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= DBCView.listDBCViewInfo.Count)
            {
                return;
            }
            // Only the actual-value column gets a tooltip, and it shows the signal's allowed range
            // from GetValueRange.
            if (e.ColumnIndex == colValue.Index)
            {
                DataGridView dataGridView = sender as DataGridView;
                if (dataGridView == null)
                {
                    return;
                }
                // The range tooltip is computed once per cell, on the first hover, and kept until
                // the rows are recreated.
                if (string.IsNullOrWhiteSpace(dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText))
                {
                    Common.DBCview.Info DBCViewInfo = DBCView.listDBCViewInfo[e.RowIndex];
                    dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = GetValueRange(DBCViewInfo);
                }
            }
        }
        /// <summary>
        /// In virtual mode this runs when an edit is committed. Only check, value, step, cycle and
        /// read/write edits are stored, and values pushed to any other column are dropped.
        /// </summary>
        private void dataGridViewDBCEditShow_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0||e.RowIndex>= DBCView.listDBCViewInfo.Count || e.ColumnIndex >= Common.DBCview.Default.Count())
                {
                    return;
                }
                Common.DBCview.Info DBCViewInfo = DBCView.listDBCViewInfo[e.RowIndex];
                DBCview.Type columnType = Common.DBCview.Default[e.ColumnIndex];
                switch (columnType)
                {
                    case DBCview.Type.Check:
                        SetCheck(DBCViewInfo, e); break;
                    case DBCview.Type.Value:
                        SetValue(DBCViewInfo, e);break;
                    case DBCview.Type.Step:
                        SetStepLength(DBCViewInfo, e);break;
                    case DBCview.Type.CycleTime:
                        SetCycleTime(DBCViewInfo, e);break;
                    case DBCview.Type.ReadWrite:
                        SetReadWrite(DBCViewInfo, e);break;
                     default:   
                        break;
                }
            }
            catch (Exception ex)
            {Common.LogFile.LogErr(string.Format("dataGridViewDBCEditShow_CellValuePushed函数异常消息:{0}," , ex.ToString()));}
        }
        /// <summary>
        /// A right-click shows the header menu at the cursor. A left-click on a Programmatic column
        /// moves it one step through its sort cycle. On an empty grid neither happens.
        /// </summary>
        private void dataGridViewDBCEditShow_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                int colIndex = e.ColumnIndex;
                DataGridView dataGridView = sender as DataGridView;
                if (dataGridView == null || dataGridView.RowCount == 0)
                {
                    return;
                }
                if (e.Button == MouseButtons.Right)
                {
                    if (dataGridViewHeadMenu != null)
                    {
                        dataGridViewHeadMenu.Show(Control.MousePosition.X, Control.MousePosition.Y);
                    }
                }
                else
                {
                    // Index 0 is the row-number column and is never sorted. Clearing the other
                    // glyphs leaves just one column showing a sort state.
                    if (dataGridView.Columns[colIndex].SortMode == DataGridViewColumnSortMode.Programmatic&&colIndex>0)
                    {
                        foreach (var item in dataGridView.Columns)
                        {
                            DataGridViewColumn col = item as DataGridViewColumn;
                            if (col == null)
                            {
                                continue;
                            }
                            if (col.Index != colIndex && col.SortMode == DataGridViewColumnSortMode.Programmatic)
                            {
                                col.HeaderCell.SortGlyphDirection = SortOrder.None;
                            }
                        }
                        CloumSort(dataGridView.Columns[colIndex]);
                        dataGridView.Invalidate();
                        // RefreshEdit reloads a cell that is in edit mode from the reordered rows.
                        // The last Invalidate repaints the check cell of the current row.
                        dataGridView.RefreshEdit();
                        dataGridView.Invalidate(dataGridView.GetCellDisplayRectangle(colCheck.Index, dataGridView.CurrentCell.RowIndex, false));
                    }
                }
            }
            catch (Exception ex)
            { Common.LogFile.LogErr(string.Format("dataGridViewDBCEditShow_ColumnHeaderMouseClick函数异常消息:{0}," , ex.ToString()));}
        }
        /// <summary>
        /// Advances the clicked column's header glyph and sorts the rows to match. The glyph is the
        /// only record of the sort state, so a fresh click always starts from what the header
        /// shows.
        /// </summary>
        public void CloumSort(DataGridViewColumn col)
        {
            try
            {
                if (col == null)
                {
                    return;
                }
                int nIndex = col.Index;
                if (col.HeaderCell.SortGlyphDirection == SortOrder.Descending)
                {
                    col.HeaderCell.SortGlyphDirection = SortOrder.None;
                }
                else
                {
                    // SortOrder is None = 0, Ascending = 1, Descending = 2. Adding 1 cycles the
                    // header glyph None → Ascending → Descending, and the branch above wraps
                    // Descending back to None.
                    col.HeaderCell.SortGlyphDirection += 1;
                }
                // Default[nIndex] maps the grid column to its field type, the same mapping
                // CellValueNeeded uses.
                CustomSort(col.HeaderCell.SortGlyphDirection, Common.DBCview.Default[nIndex]);
            }
            catch (Exception ex)
            {LogFile.LogErr(ex.ToString());}
        }
        /// <summary>
        /// Replaces DBCView.listDBCViewInfo with a reordered list and does not repaint. Callers
        /// invalidate the grid themselves, as ColumnHeaderMouseClick does.
        /// </summary>
        public void CustomSort(SortOrder sortMode, Common.DBCview.Type sortColType)
        {
            try
            {
                 List<Common.DBCview.Info> listSort = new List<Common.DBCview.Info>();
                // While rows are hidden, the sort works on the filtered list only. Going back to
                // None rebuilds the unsorted order from the model and keeps just the rows still
                // visible, so unsorting does not bring hidden rows back.
                if (_bHiddenRow)
                {
                    // Example: the model holds A, B, C, D and only B and D are visible after Hide.
                    // Sorting reorders just B and D. Going back to None rebuilds A–D and keeps the
                    // visible ones, which gives B, D in model order.
                    if (sortMode == SortOrder.None)
                    {
                        foreach (var item in DBCView.GetAllDBCViewInfo(DBCView.dbcData))
                        {
                            if (DBCView.listDBCViewInfo.FindIndex(p => p.Equals(item)) != -1)
                            {
                                listSort.Add(item);
                            }
                        }
                    }
                    else
                    {
                        listSort = DBCView.listDBCViewInfo;
                    }
                }
                else
                {
                    // With nothing hidden, the list is always rebuilt from the model, so each sort
                    // starts from the model's own order.
                    listSort = DBCView.GetAllDBCViewInfo(DBCView.dbcData);
                }
                if (sortMode == SortOrder.None)
                {
                    DBCView.listDBCViewInfo = listSort;
                    return;
                }
                List<Common.DBCview.Info> listDBCInfo = new List<Common.DBCview.Info>();
                // Only the four column types made Programmatic in the designer reach this switch.
                // A column switched to Programmatic sort needs a case here, because an unmatched
                // type leaves listDBCInfo empty and the grid shows no rows.
                switch (sortColType)
                {
                    case DBCview.Type.Check:
                        if (sortMode == SortOrder.Ascending)
                        {
                            // For the check column, "ascending" puts selected rows first:
                            // OrderByDescending on a bool orders true before false.
                            listDBCInfo = (listSort.OrderByDescending(item => item.Select)).ToList();
                        }
                        else if (sortMode == SortOrder.Descending)
                        {
                            listDBCInfo = listSort.OrderBy(item => item.Select).ToList();
                        }
                        break;
                    case DBCview.Type.MessageList:
                        if (sortMode == SortOrder.Ascending)
                        {
                            // LINQ OrderBy is stable, so rows with equal message names keep their
                            // current relative order, and signals of one message stay grouped as
                            // before.
                            listDBCInfo = (listSort.OrderBy(item => item.MessageList)).ToList();
                        }
                        else if (sortMode == SortOrder.Descending)
                        {
                            listDBCInfo = listSort.OrderByDescending(item => item.MessageList ).ToList();
                        }
                        break;
                    case DBCview.Type.MesID:
                        if (sortMode == SortOrder.Ascending)
                        {
                            // MessageID is compared as a number, so 0x100 sorts after 0x0FF
                            // instead of by its hex text.
                            listDBCInfo = (listSort.OrderBy(item => item.MessageID)).ToList();
                        }
                        else if (sortMode == SortOrder.Descending)
                        {
                            listDBCInfo = listSort.OrderByDescending(item => item.MessageID).ToList();
                        }
                        break;
                    case DBCview.Type.SigName:
                        if (sortMode == SortOrder.Ascending)
                        {
                            // Signal names use the default string comparer, so the order is
                            // culture-sensitive rather than ordinal.
                            listDBCInfo = (listSort.OrderBy(item => item.SignalName)).ToList();
                        }
                        else if (sortMode == SortOrder.Descending)
                        {
                            listDBCInfo = listSort.OrderByDescending(item => item.SignalName).ToList();
                        }
                        break;
                }
                DBCView.listDBCViewInfo =listDBCInfo;
            }
            catch (Exception ex)
            {Common.LogFile.LogErr(ex.ToString()); }
        }
        private void OnIndex(DataGridViewCellValueEventArgs e)
        {
            e.Value = (e.RowIndex + 1).ToString();
        }
        private void OnCheck(Common.DBCview.Info DBCViewInfo,DataGridViewCellValueEventArgs e)
        {
            e.Value = DBCViewInfo.Select;
        }
        /// <summary>
        /// A check box cell pushes a bool, which the cast expects. SelectFromInfo then copies the
        /// row's selection into the model signal.
        /// </summary>
        private void SetCheck(Common.DBCview.Info DBCViewInfo, DataGridViewCellValueEventArgs e)
        {
            if ((bool)e.Value)
            {
                DBCViewInfo.Select = true;
            }
            else
            {
                DBCViewInfo.Select = false;
            }
            DBCView.dbcData.SelectFromInfo(DBCViewInfo);
        }
        /// <summary>
        /// The text is stored in the view row first, and ValueFromInfo then converts it into the
        /// model. When that returns false, the pushed value is replaced by whatever strValue holds
        /// after the call.
        /// </summary>
        private void SetValue(Common.DBCview.Info DBCViewInfo, DataGridViewCellValueEventArgs e)
        {
            try
            {
                DBCViewInfo.strValue = e.Value.ToString();
                if (!(DBCView.dbcData.ValueFromInfo(DBCViewInfo)))
                {
                    e.Value = DBCViewInfo.strValue;
                }
                // The whole grid is repainted so the other columns of the edited row are fetched
                // again through CellValueNeeded.
                dataGridViewDBCEditShow.Invalidate();
            }
            catch(Exception ex)
            {Common.LogFile.LogErr(ex.ToString());}
        }
        private void SetStepLength(Common.DBCview.Info DBCViewInfo, DataGridViewCellValueEventArgs e)
        {
            try
            {
                string steplen = string.Empty;
                // A cleared step cell arrives as null and is stored as an empty string.
                if (e.Value != null)
                { steplen = e.Value.ToString(); }
                DBCViewInfo.StepLength = steplen;
                DBCView.dbcData.StepLengthFromInfo(DBCViewInfo);
            }
            catch (Exception ex)
            {LogFile.LogErr(ex.ToString());}
        }
        /// <summary>
        /// A null push throws at ToString and is caught and logged, so the view row and the model
        /// keep their previous cycle time.
        /// </summary>
        private void SetCycleTime(Common.DBCview.Info DBCViewInfo, DataGridViewCellValueEventArgs e)
        {
            try
            {
                DBCViewInfo.CycleTime = e.Value.ToString();
                DBCView.dbcData.CycleTimeFromInfo(DBCViewInfo);
            }
            catch (Exception ex)
            {LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// The pushed text is one of the enum names added in InitComboBoxReadWrite, and
        /// ReadWriteFromInfo receives it through the view row.
        /// </summary>
        private void SetReadWrite(Common.DBCview.Info DBCViewInfo, DataGridViewCellValueEventArgs e)
        {
            try
            {
                DBCViewInfo.ReadWrite = e.Value.ToString();
                DBCView.dbcData.ReadWriteFromInfo(DBCViewInfo);
            }
            catch (Exception ex)
            { LogFile.LogErr(ex.ToString()); }
        }

        /// <summary>
        /// Returns an empty string when the model gives no range or throws. CellMouseEnter then
        /// finds the tooltip still blank and tries again on the next hover.
        /// </summary>
        private string GetValueRange(Common.DBCview.Info DBCViewInfo)
        {
            string ValueRange = string.Empty;
            try
            {
                double sigmin = 0;
                double sigmax = 0;
                if(DBCView.dbcData.GetValueRange(DBCViewInfo, ref sigmin,ref sigmax))
                {
                     // Max is passed before min to match the placeholder order of InputRange. "f6"
                     // prints six decimals, so 12.5 becomes "12.500000".
                     ValueRange = string.Format(Common.Resource.Resource2.InputRange,sigmax.ToString("f6"),sigmin.ToString("f6"));
                }
                return ValueRange;
            }
            catch (Exception ex)
            { LogFile.LogErr(ex.ToString()); return ValueRange; }
        }
        /// <summary>
        /// Repaints after every scroll so newly exposed virtual rows fetch their values.
        /// </summary>
        private void dataGridViewDBCEditShow_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                dataGridViewDBCEditShow.Invalidate();
            }
            catch (Exception ex)
            { LogFile.LogErr(ex.ToString()); }
        }

        private void OnFindWnd()
        {
            try
            {
                // Only one find window exists at a time. Its FormClosed handler clears the field,
                // so the next Find opens a new one.
                if (findWnd == null)
                {
                    findWnd = new FindWnd(GetTextInde());
                    findWnd.FindEvent += new EventHandler(OnFindDBC);
                    findWnd.FormClosed += (object s, FormClosedEventArgs param) =>
                   {
                       findWnd = null;
                   };
                    findWnd.Show();
                }
                else
                {
                    findWnd.Activate();
                }
            }
            catch (Exception ex)
            {Common.LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// The keys are the localized header texts set in RefreshLanguage, which runs before any
        /// find window can be opened.
        /// </summary>
        public Dictionary<string, int> GetTextInde()
        {
            // Only the message name, message ID and signal name columns can be searched. The
            // indexer is used, so two equal header texts would leave one entry instead of
            // throwing.
            Dictionary<string, int> dicIndex = new Dictionary<string, int>();
            dicIndex[colMessageList.HeaderText] = colMessageList.Index;
            dicIndex[colMsgID.HeaderText] = colMsgID.Index;
            dicIndex[colInformationName.HeaderText] = colInformationName.Index;
            return dicIndex;
        }
        /// <summary>
        /// In-cell edits set only isDbcChanged. They do not set isDbcFileChanged, so they add no
        /// "*" and trigger no save prompt.
        /// </summary>
        private void dataGridViewDBCEditShow_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (!_isLoading)
                {
                    _isDbcChanged = true;
                    RefreshTitle();
                }
            }
            catch (Exception ex)
            { LogFile.LogErr(ex.ToString()); }
        }
        private void dataGridViewDBCEditShow_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                DataGridView dataGridView = sender as DataGridView;
                // Committing on every dirty change makes check box and combo box edits reach
                // CellValuePushed immediately instead of only when the cell is left.
                if (dataGridView.IsCurrentCellDirty)
                {
                    dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception ex)
            { LogFile.LogErr(ex.ToString()); }
        }

        private void dataGridViewDBCEditShow_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                {
                    return;
                }
                DataGridView dataGridView = sender as DataGridView;
                if (dataGridView == null)
                {
                    return;
                }
                // Double-click acts only on read-only columns, since editable cells are handled by
                // in-place editing. The groups column opens the custom-variable editor, and every
                // other read-only column opens the signal edit dialog.
                if (dataGridView.Columns[e.ColumnIndex].ReadOnly)
                {
                    if (e.ColumnIndex == colGroups.Index)
                    {
                        if (DBCView.listDBCViewInfo.Count <= e.RowIndex)
                        {
                            return;
                        }
                         Common.DBCview.Info DBCViewInfo=  DBCView.listDBCViewInfo[e.RowIndex];
                        int msgIndex  =0;int sigIndex =0;
                        // GetIndex finds the row's signal in the model. If it is not found,
                        // nothing opens.
                        if (!(DBCView.dbcData.GetIndex(DBCViewInfo, out msgIndex, out sigIndex)))
                        { return; }
                        // The custom-variable editor opens only for a signal that already has at
                        // least one variable.
                        if(DBCView.dbcData.messages[msgIndex].vSignals[sigIndex].ListCustomVar.Count==0)
                        {
                            return;
                        }
                        EditGroup editGroup = new EditGroup( DBCView.dbcData.messages[msgIndex].vSignals[sigIndex].GetGrouping(GroupsEdit));
                        editGroup.ShowMode = EditGroup.ShowType.CellClick;
                        // The editor can change variables only in edit mode; in other modes it is
                        // view-only.
                        editGroup.EnableEdit = (ShowMode.EditMode == DBCShowMode);
                        if(editGroup.ShowDialog()== DialogResult.OK)
                        {
                            // On OK, the signal's variable list is replaced by the dialog's group
                            // names and the row's group text is rebuilt from it. No repaint is
                            // requested here, so the cell shows the new text at the grid's next
                            // repaint.
                            DBCView.dbcData.messages[msgIndex].vSignals[sigIndex].ListCustomVar = editGroup.Groups.ListCusGroup.Select(p => p.Name).ToList();
                             DBCViewInfo.strGroup = DBCView.dbcData.messages[msgIndex].vSignals[sigIndex].GetCustomVarStr();
                        }
                    }
                    else
                    {
                         EditClick();
                    }
                }
            }
            catch (Exception ex)
            { LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// An empty handler replaces the grid's default error dialog, so bad cell values are
        /// silently ignored.
        /// </summary>
        private void dataGridViewDBCEditShow_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {}
        /// <summary>
        /// Runs before a cell edit is committed, and only the actual-value and cycle columns are
        /// checked. Other columns pass through unchecked.
        /// </summary>
        private void dataGridViewDBCEditShow_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                if (!(sender is DataGridView))
                {
                    return;
                }
                if (e.ColumnIndex == colValue.Index)
                {
                    string strvalue = string.Empty;
                    if (e.FormattedValue!= null)
                    { strvalue = e.FormattedValue.ToString(); }
                    if (e.RowIndex > DBCView.listDBCViewInfo.Count)
                    {
                        return;
                    }
                    Common.DBCview.Info DBCViewInfo = DBCView.listDBCViewInfo[e.RowIndex];
                    // Empty input or an unchanged value skips the range check. A rejected value
                    // shows the allowed max and min, then cancels the edit so the cell keeps its
                    // old value.
                    if(!string.IsNullOrWhiteSpace(strvalue) && !strvalue.Equals(DBCViewInfo.strValue))
                    {

                        double sigmin = 0;
                        double sigmax = 0;
                        if(!DBCView.dbcData.IsValidValue(DBCViewInfo,strvalue,ref sigmin,ref sigmax))
                        {
                            // The message shows the input first, then max, then min, each with six
                            // decimals, in the placeholder order of InputInvalidRange.
                            MessageBox.Show(string.Format(Common.Resource.ResourceN.InputInvalidRange, strvalue, sigmax.ToString("f6"), sigmin.ToString("f6")));
                            dataGridViewDBCEditShow.CancelEdit();
                            e.Cancel = true;
                        }
                    }
                }
                else if (e.ColumnIndex == colCycle.Index)
                {
                    string strvalue = string.Empty;
                    if (e.FormattedValue != null)
                        strvalue = e.FormattedValue.ToString();
                    if (e.RowIndex > DBCView.listDBCViewInfo.Count)
                    {
                        return;
                    }
                    Common.DBCview.Info DBCViewInfo = DBCView.listDBCViewInfo[e.RowIndex];
                    if (!string.IsNullOrWhiteSpace(strvalue) && !strvalue.Equals(DBCViewInfo.strValue))
                    {
                        uint Cycle = 0;
                        // The cycle time must parse as an unsigned integer.
                        if(!uint.TryParse(strvalue,out Cycle))
                        {
                            MessageBox.Show(Common.Resource.Resource.pleaseInputUInt);
                            dataGridViewDBCEditShow.CancelEdit();
                            e.Cancel = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            { LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// Starts an empty database by clearing the path, the rows and the model, while GroupsEdit
        /// stays as it was. OnDBCSave refuses a zero signal count, so this empty model cannot be
        /// saved until signals are added.
        /// </summary>
        public void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                // If the user chooses to save and the save fails or is cancelled, the new or open
                // action is abandoned. Answering No discards the unsaved changes.
                if (!CheckDBCSave())
                { return; }
                // The box is cleared before the comparison, so this really tests whether the old
                // path was non-empty. For example, "a.dbc" differs from "" and sets the flag.
                txtBoxLoadFilePath.Text = string.Empty;
                if(!DBCFilePath.Equals(txtBoxLoadFilePath.Text))
                {
                    _isDbcChanged = true;               
                }      
                DBCFilePath = string.Empty;
                DBCView.listDBCViewInfo.Clear();
                DBCView.dbcData = new DBC();
                RefreshRowCount();
                RefreshTitle();
                _isDbcFileChanged = false;
            }
            catch (Exception ex)
            { LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// Asks to save pending content first. The user then picks a .dbc file, starting in the
        /// last used folder, and the file is loaded. Its folder is stored for the next open or save
        /// dialog.
        /// </summary>
        public void btnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CheckDBCSave())
                { return; }
                OpenFileDialog SelectDBCFile = new OpenFileDialog();
                SelectDBCFile.Filter = @"*.dbc|*.dbc";
                // The start folder is read from the DefaultDir section, DBC key, of BTS.ini, with
                // an empty default. An empty value or a missing folder leaves the dialog at its
                // own start location.
                string DirectoryName = Common.IniFile.ReadDocuments("BTS.ini", "DefaultDir", "DBC", "", 1024);
                if (!string.IsNullOrWhiteSpace(DirectoryName) && System.IO.Directory.Exists(DirectoryName))
                {
                    SelectDBCFile.InitialDirectory = DirectoryName;
                }
                if (SelectDBCFile.ShowDialog() == DialogResult.OK)
                {
                    IniFile.WriteDocuments("BTS.ini", "DefaultDir", "DBC", System.IO.Path.GetDirectoryName(SelectDBCFile.FileName));
                    txtBoxLoadFilePath.Text = SelectDBCFile.FileName;
                    if (!DBCFilePath.Equals(txtBoxLoadFilePath.Text))
                    {
                        _isDbcChanged = true;
                    }
                    DBCFilePath = SelectDBCFile.FileName;       
                    // Loading replaces the rows and the model with the chosen file's content.
                    DBCView.LoadViewInfo(DBCFilePath);
                    // Every signal of a newly opened file starts selected.
                    SelectAll();
                    RefreshRowCount();
                    RefreshTitle();
                    _isDbcFileChanged = false;
                }
         
            }
            catch (Exception ex)
            { LogFile.LogErr(ex.ToString()); }
        }
        public void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Redisplay mode always asks for a target path, so Save behaves as Save As there.
                if (DBCShowMode == ShowMode.RedisplayMode)
                {
                    OnDBCSave(true);
                }
                else
                {
                    OnDBCSave(false);
                }
            }
            catch (Exception ex)
            { LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// Always asks for a target path before saving.
        /// </summary>
        public void btnSaveAs_Click(object sender, EventArgs e)
        {
            try
            {
                OnDBCSave(true);
            }
            catch (Exception ex)
            { LogFile.LogErr(ex.ToString()); }
        }
        private void contextMenuStripDBCCurr_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // In redisplay mode, or when editing is disabled, no row menu opens at all.
                if (ShowMode.RedisplayMode == DBCShowMode||!_enableEdit)
                {
                    e.Cancel = true;
                    return;
                }
                ContextMenuStrip menuStrip = sender as ContextMenuStrip;
                if (menuStrip == null)
                { return; }
                DataGridView dataGridView = menuStrip.SourceControl as DataGridView;
                if (dataGridView == null)
                { return; }
                // A right-click on the column headers opens the header menu from
                // ColumnHeaderMouseClick instead of this row menu.
                if ((dataGridView.PointToClient(Control.MousePosition).Y) < dataGridView.ColumnHeadersHeight)
                {
                    e.Cancel = true;
                    return;
                }

                // Send and channel-data modes never offer edit, add, delete or custom-variable
                // items.
                if (ShowMode.SendMode == DBCShowMode||ShowMode.CtrlCanData== DBCShowMode)
                {
                    ContextMenuStrip cms = sender as ContextMenuStrip;
                    cms.Items.Clear();
                    if (dataGridViewDBCEditShow.RowCount > 0)
                    {
                        cms.Items.AddRange(new ToolStripItem[] { MenuItemSelect, MenuItemCancel, toolStripSeparator3,  MenuItemFind,toolStripSeparator4, MenuItemInvertSelect, MenuItemSelectAll,toolStripSeparator5, MenuItemHidden, MenuItemDisplay });
                    }
                    else if (_bHiddenRow)
                    {
                        // With every row hidden, only Display is offered, so the user can bring
                        // the rows back.
                        cms.Items.AddRange(new ToolStripItem[] { MenuItemDisplay });
                    }
                    // If neither condition added items, the menu is cancelled instead of opening
                    // empty.
                    if (cms.Items.Count == 0)
                    {
                        e.Cancel = true;
                    }
                }
                else
                {
                    ContextMenuStrip cms = sender as ContextMenuStrip;
                    cms.Items.Clear();
                    // With no rows, edit mode offers Add so a database can be built from scratch,
                    // plus Display when rows were hidden.
                    if (dataGridViewDBCEditShow.RowCount == 0)
                    {
                        cms.Items.AddRange(new ToolStripItem[] { toolStripMenuItemNew });
                        if (_bHiddenRow)
                        {
                            cms.Items.AddRange(new ToolStripItem[] { MenuItemDisplay });
                        }
                    }
                    else
                    {
                        cms.Items.AddRange(new ToolStripItem[] { MenuItemSelect, MenuItemCancel, toolStripSeparator3, toolStripMenuItemEdit, MenuItemFind, toolStripSeparator4, toolStripMenuItemNew, MenuItemDel, toolStripSeparator2, MenuItemInvertSelect, MenuItemSelectAll,toolStripSeparator1, MenuItemSetCusVar, MenuItemDelCusVar,  toolStripSeparator5, MenuItemHidden, MenuItemDisplay });
                    }
                }
            }
            catch (Exception ex)
            { LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// Works on the rows of all highlighted cells. With full-row selection a row appears once
        /// per cell, so it is set several times, always with the same result.
        /// </summary>
        private void MenuItemSelect_Click(object sender, EventArgs e)//选择
        {
            try
            {
                foreach (DataGridViewCell cell in dataGridViewDBCEditShow.SelectedCells)
                {
                    if (!(DBCView.listDBCViewInfo[cell.RowIndex].Select))
                    { _isDbcChanged = true; }
                    DBCView.listDBCViewInfo[cell.RowIndex].Select = true;
                    // SelectFromInfo copies the row's Select flag into the model signal, keeping
                    // the view and the model in step.
                    DBCView.dbcData.SelectFromInfo(DBCView.listDBCViewInfo[cell.RowIndex]);
                }
                dataGridViewDBCEditShow.RefreshEdit();
                dataGridViewDBCEditShow.Invalidate();
                RefreshTitle();
            }
            catch (Exception ex)
            { LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// The reverse of Select. isDbcChanged is set only for rows that were selected before.
        /// </summary>
        private void MenuItemCancel_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewCell cell in dataGridViewDBCEditShow.SelectedCells)
                {
                    if ((DBCView.listDBCViewInfo[cell.RowIndex].Select))
                    { _isDbcChanged = true; }
                    DBCView.listDBCViewInfo[cell.RowIndex].Select = false;
                    DBCView.dbcData.SelectFromInfo(DBCView.listDBCViewInfo[cell.RowIndex]);
                }
                dataGridViewDBCEditShow.RefreshEdit();
                dataGridViewDBCEditShow.Invalidate(); 
                RefreshTitle();
            }
            catch (Exception ex)
            { LogFile.LogErr(string.Format("MenuItemCancel_Click函数异常:{0}" , ex.ToString())); }
        }
        /// <summary>
        /// Asks for confirmation, then removes the chosen signals from the view, the model and the
        /// grid. Both change flags and the title are updated even when no signal was found.
        /// </summary>
        private void MenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }
                if (MessageBox.Show(Common.Resource.Resource.makeSureDelete, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                // EndEdit commits any open cell before rows are removed.
                dataGridViewDBCEditShow.EndEdit();
                foreach (var item in NetCommWnd.GetSelectRow(dataGridViewDBCEditShow, false))
                {
                    int nMsg = 0; int nSig = 0;
                    Common.DBCview.Info DBCViewInfo = DBCView.listDBCViewInfo[item.Key];
                    if(DBCView.dbcData.GetIndex(DBCViewInfo,out nMsg,out nSig))
                    {
                        // The view row and the model signal are removed together, and only when
                        // GetIndex finds the signal in the model.
                        DBCView.listDBCViewInfo.Remove(DBCViewInfo);
                        DBCView.dbcData.messages[nMsg].vSignals.RemoveAt(nSig);
                        dataGridViewDBCEditShow.Rows.RemoveAt(item.Key);
                    }
                }
                _isDbcChanged = true;
                _isDbcFileChanged = true;
                dataGridViewDBCEditShow.Refresh();
                RefreshTitle();
            }
            catch (Exception ex)
            { LogFile.LogErr(string.Format( "MenuItemDelete_Click函数异常:{0}" , ex.ToString())); }
        }
        private void MenuItemSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }
                SelectAll();
                dataGridViewDBCEditShow.RefreshEdit();
                dataGridViewDBCEditShow.Invalidate();
                RefreshTitle();
            }
            catch (Exception ex)
            { LogFile.LogErr(string.Format("MenuItemSelectAll_Click函数异常:{0}" , ex.ToString())); }
        }
        /// <summary>
        /// Selects every row in the current view list. After Hide that list already holds only
        /// selected rows. isDbcChanged is set only if some row was unselected.
        /// </summary>
        private void SelectAll()
        {
            foreach (var item in DBCView.listDBCViewInfo)
            {
                if (!(item.Select))
                { _isDbcChanged = true; }
                item.Select = true;
                DBCView.dbcData.SelectFromInfo(item);
            }
        }
        /// <summary>
        /// Inverts every row in the view list, not just the highlighted ones, and always marks a
        /// change. After Hide, where every row is selected, it leaves all of them unselected.
        /// </summary>
        private void MenuItemInvertSelect_Click(object sender, EventArgs e)//反选
        {
            try
            {
                foreach (var item in DBCView.listDBCViewInfo)
                {
                    item.Select = !item.Select;
                    DBCView.dbcData.SelectFromInfo(item);
                }
                _isDbcChanged = true;
                dataGridViewDBCEditShow.RefreshEdit();
                dataGridViewDBCEditShow.Invalidate();
                RefreshTitle();
            }
            catch (Exception ex)
            { LogFile.LogErr(string.Format("MenuItemInvertSelect_Click函数异常:{0}" , ex.ToString())); }
        }

        private void toolStripMenuItemNew_Click(object sender, EventArgs e)//添加
        {
            try
            {
                // The current cell and scroll position are saved before the dialog, because
                // EditDBCAfterProcessing rebuilds every row. They are restored afterwards only if
                // those rows still exist.
                GetCurrentCellIndex(dataGridViewDBCEditShow, ref _CurRowIndex, ref _CurColIndex);
                dataGridViewDBCEditShow.EndEdit();
                int firstDisplayIndex=dataGridViewDBCEditShow.FirstDisplayedScrollingRowIndex;
                // The dialog receives the current model with no message or signal index set,
                // unlike EditClick, which also passes the current row's indices.
                DbcDataEditWnd wnd = new DbcDataEditWnd();
                wnd.SysConfParam = _sysConfig;
                wnd.DbcEdit = DBCView.dbcData;
                wnd.EnableEdit = _enableEdit;
                wnd.IsCanFD = IsCanFD;
                if (wnd.ShowDialog() == DialogResult.OK)
                {
                    EditDBCAfterProcessing(wnd);
                    // The scroll position is restored only while the rebuilt grid still has that
                    // many rows.
                    if (dataGridViewDBCEditShow.RowCount > firstDisplayIndex && firstDisplayIndex >= 0)
                    {
                        dataGridViewDBCEditShow.FirstDisplayedScrollingRowIndex = firstDisplayIndex;
                    }
                    if (dataGridViewDBCEditShow.RowCount > 0 && dataGridViewDBCEditShow.RowCount > _CurRowIndex)
                    {
                        SetCurrentCell(dataGridViewDBCEditShow, _CurRowIndex, _CurColIndex);
                    }
                }
            }
            catch (Exception ex)
            { LogFile.LogErr( ex.ToString()); }
        }
        /// <summary>
        /// When no cell is current, both values keep what the caller passed in, so the caller
        /// retains its previous indices.
        /// </summary>
        public static void GetCurrentCellIndex(CommonCtrl.DataGridViewNF dataGridView, ref int rowIndex, ref int colIndex)
        {
            try
            {
                if (dataGridView.CurrentCell == null)
                {
                    return;
                }
                rowIndex = dataGridView.CurrentCell.RowIndex;
                colIndex = dataGridView.CurrentCell.ColumnIndex;
            }
            catch (Exception ex)
            { LogFile.LogErr(string.Format("GetCurrentCellIndex() Exception:{0}", ex.ToString())); }
        }
        /// <summary>
        /// An index outside the rebuilt grid throws, and the exception is only logged.
        /// </summary>
        private void SetCurrentCell(CommonCtrl.DataGridViewNF dataGridView, int rowIndex, int colIndex)
        {
            try
            {
                dataGridView.CurrentCell = dataGridView.Rows[rowIndex].Cells[colIndex];
            }
            catch (Exception ex)
            { LogFile.LogErr(string.Format("SetCurrentCell() Exception:{0}", ex.ToString())); }
        }
        public void EditDBCAfterProcessing(DbcDataEditWnd newDBC)
        {
            try
            {
                // The dialog's DBC becomes the model, and the view list is rebuilt in full from
                // it.
                DBCView.dbcData = newDBC.DbcEdit;
                DBCView.listDBCViewInfo = DBCView.GetAllDBCViewInfo(DBCView.dbcData);
                RefreshRowCount();
                // Only a dialog that reports IsChanged marks content as unsaved. An OK without
                // changes still rebuilds all rows from the model.
                if (newDBC.IsChanged)
                {
                    _isDbcFileChanged = true;
                    _isDbcChanged = true;
                    RefreshTitle();
                }
            }
            catch (Exception ex)
            { LogFile.LogErr(string.Format("EditDBCAfterProcessing()异常{0}",ex.ToString()));}
        }
        private void toolStripMenuEdit_Click(object sender, EventArgs e)//编辑
        {
            try
            {
                EditClick();
            }
            catch (Exception ex)
            { LogFile.LogErr(string.Format("toolStripMenuEdit_Click()异常{0}" , ex.ToString())); }
        }
        /// <summary>
        /// Opens the edit dialog on the current row's signal. GetCurrentMsgeAndSig resolves the row
        /// to message and signal indices in the model.
        /// </summary>
        public void EditClick()
        {
            try
            {
                dataGridViewDBCEditShow.EndEdit();
                GetCurrentCellIndex(dataGridViewDBCEditShow, ref _CurRowIndex, ref _CurColIndex);
                int firstDisplayIndex = dataGridViewDBCEditShow.FirstDisplayedScrollingRowIndex;
                int currentMsg = 0, currentSig = 0;
                GetCurrentMsgeAndSig(ref currentMsg, ref currentSig, _CurRowIndex);
                DbcDataEditWnd wnd = new DbcDataEditWnd();
                wnd.SysConfParam = _sysConfig;
                wnd.DbcEdit = DBCView.dbcData;
                wnd.EnableEdit = _enableEdit;
                wnd.MsgIndex = currentMsg;
                wnd.SigIndex = currentSig;
                wnd.IsCanFD = IsCanFD;
                if (wnd.ShowDialog() == DialogResult.OK)//设置
                {
                    EditDBCAfterProcessing(wnd);
                    if (dataGridViewDBCEditShow.RowCount > firstDisplayIndex && firstDisplayIndex >= 0)
                    {
                        dataGridViewDBCEditShow.FirstDisplayedScrollingRowIndex = firstDisplayIndex;
                    }
                    if (dataGridViewDBCEditShow.RowCount > 0 && dataGridViewDBCEditShow.RowCount > _CurRowIndex)
                    {
                        SetCurrentCell(dataGridViewDBCEditShow, _CurRowIndex, _CurColIndex);
                    }
                }
            }
            catch (Exception ex)
            { LogFile.LogErr(string.Format("EditClick() Exception:{0}", ex.ToString())); }
        }
        public void GetCurrentMsgeAndSig(ref int CurrentMsg, ref int CurrentSig, int nIndex)
        {
            try
            {
                if (nIndex < DBCView.listDBCViewInfo.Count)//获取编辑的行
                {
                    uint Msgid = DBCView.listDBCViewInfo[nIndex].MessageID;
                    string strSigName = DBCView.listDBCViewInfo[nIndex].SignalName;
                    for (int iMsg = 0; iMsg < DBCView.dbcData.messages.Count; iMsg++)
                    {
                        // The first message with the row's ID wins, and the signal is matched by
                        // name inside it. If nothing matches, the caller's indices keep the values
                        // passed in, which is 0 from EditClick.
                        if (DBCView.dbcData.messages[iMsg].nMessage_Id == Msgid)
                        {
                            CurrentMsg = iMsg;
                            for (int iSig = 0; iSig < DBCView.dbcData.messages[iMsg].vSignals.Count; iSig++)
                            {
                                if (DBCView.dbcData.messages[iMsg].vSignals[iSig].strName.Equals(strSigName))
                                {
                                    CurrentSig = iSig;
                                    break;
                                }
                            }
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            { LogFile.LogErr(string.Format("GetCurrentMsgeAndSig() Exception:{0}" , ex.ToString())); }
        }
        /// <summary>
        /// Until Display is used, sorting, Select All, Invert and GetSendDBC see only the rows kept
        /// here.
        /// </summary>
        private void MenuItemHidden_Click(object sender, EventArgs e)//隐藏
        {
            if (!_enableEdit)
            {
                return;
            }
            // Hide keeps only the selected rows. Display rebuilds the full list from the model.
            List<Common.DBCview.Info> listHiddenDBC = DBCView.listDBCViewInfo.Where(p => p.Select).ToList();
            DBCView.listDBCViewInfo = listHiddenDBC;
            // Setting the count to 0 before the new count recreates every row, the same way
            // RefreshRowCount does.
            dataGridViewDBCEditShow.RowCount = 0;
            dataGridViewDBCEditShow.RowCount = DBCView.listDBCViewInfo.Count;
            _bHiddenRow = true;
        }

        /// <summary>
        /// Rebuilds the full list in model order, which also drops any sort order.
        /// </summary>
        private void MenuItemDisplay_Click(object sender, EventArgs e)//显示
        {
            DBCView.listDBCViewInfo = DBCView.GetAllDBCViewInfo(DBCView.dbcData);
            // Unlike Hide, the count is not reset to 0 first.
            dataGridViewDBCEditShow.RowCount = DBCView.listDBCViewInfo.Count;
            _bHiddenRow = false;
        }

        private void MenuItemFind_Click(object sender, EventArgs e)//查找
        {
            OnFindWnd();
        }
        private void MenuItemCusVarSub_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem item = sender as ToolStripMenuItem;
                if (item == null)
                {
                    return;
                }
                string strName = item.Text;
                // The type is read back from the item name. For example, "MenuItemCusVar3_2" gives
                // "2". A part that is not a number leaves nType at 0.
                string type = item.Name.Substring(item.Name.IndexOf("_") + 1);
                byte nType = 0;
                byte.TryParse(type, out nType);
                // The keys of the returned selection are used as row indices. Each row is matched
                // to its model signal before the name is added.
                foreach (var item1 in NetCommWnd.GetSelectRow(dataGridViewDBCEditShow,true))//找到被选中的行
                {
                    int msgIndex = 0; int sigIndex = 0;
                    Common.DBCview.Info DBCViewInfo = DBCView.listDBCViewInfo[item1.Key];
                    if(DBCView.dbcData.GetIndex(DBCViewInfo, out msgIndex, out sigIndex))
                    {
                        DBCSignal SigData =  DBCView.dbcData.messages[msgIndex].vSignals[sigIndex];
                        // The name is applied only if the variable still exists in GroupsEdit, and
                        // a signal never receives the same name twice.
                        if (null == GroupsEdit.ListCusGroup.Find(p => p.Name.Equals(strName)))
                        { continue; }
                        if (!(SigData.ListCustomVar.Contains(strName)))
                        {
                            SigData.ListCustomVar.Add(strName);
                        }
                        DBCViewInfo.strGroup = SigData.GetCustomVarStr();
                    }
                    _isDbcChanged = true;
                }
                RefreshTitle();
                dataGridViewDBCEditShow.Invalidate();
            }
            catch (Exception ex)
            { LogFile.LogErr(ex.ToString()); }
        }
        private void StripMenuItemAdd_Click(object sender, EventArgs e)
        {
            try
            {
                List<int> listRow = NetCommWnd.GetSelectRow(dataGridViewDBCEditShow, true).Keys.ToList();
                // The editor works on a clone. GroupsEdit and the submenu change only when the
                // user confirms and the result differs.
                EditGroup editWnd = new EditGroup(GroupsEdit.Clone());
                editWnd.EnableEdit = _enableEdit;
                if (editWnd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                else
                {
                    if (!(GroupsEdit.Equals(editWnd.Groups)))
                    {
                        GroupsEdit = editWnd.Groups;
                        InitSigMenuItemCusVar();
                    }
                }
            }
            catch (Exception ex)
            { LogFile.LogErr(ex.ToString()); }
        }
        private void MenuItemDelCusVar_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (var item1 in NetCommWnd.GetSelectRow(dataGridViewDBCEditShow, true))//找到被选中的行
                {
                    int msgIndex = 0; int sigIndex = 0;
                    Common.DBCview.Info DBCViewInfo = DBCView.listDBCViewInfo[item1.Key];
                    if (DBCView.dbcData.GetIndex(DBCViewInfo, out msgIndex, out sigIndex))
                    {
                        DBCSignal SigData = DBCView.dbcData.messages[msgIndex].vSignals[sigIndex];
                        // All custom variables of each selected signal are removed, not just one.
                        SigData.ListCustomVar.Clear();
                        DBCViewInfo.strGroup = string.Empty;
                    }
                    _isDbcChanged = true;
                }
                if (_isDbcChanged)
                {
                    RefreshTitle();
                    dataGridViewDBCEditShow.Invalidate();
                }
            }
            catch (Exception ex)
            { LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// The checks run in a fixed order. GetSendDBC must build SendDBCinfo first, and CheckCAN
        /// writes the CAN ID into it before the cycle and count checks read it. Any failure returns
        /// false with SendDBCinfo partly built.
        /// </summary>
        public bool btnOk_Click()
        {
            try
            {
                if (!(GetSendDBC()))
                { return false; }
                if (!(CheckCAN(SendDBCinfo, limitTextBoxCanID.Text)))
                { return false; }
                if (!(CheckCycleTime(SendDBCinfo)))
                { return false; }
                if (DBCShowMode == ShowMode.CtrlCanData)
                {
                    // The channel-data mode accepts at most 10 messages. Other non-send modes are
                    // limited by signal count instead, and SendMode skips both limits.
                    if (SendDBCinfo.messages.Count > 10)
                    {
                        MessageBox.Show(string.Format(Common.Resource.Resource2.SelectMsgCountUpper, SendDBCinfo.messages.Count, 10), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                else if (DBCShowMode != ShowMode.SendMode)
                {
                    if (!(CheckSignalCount(SendDBCinfo)))
                    { return false; }
                }
                // The CAN FD flag and the file path are copied in last, so they reflect the form
                // at the moment OK succeeds.
                SendDBCinfo.IsCanFD = checkBoxCanFD.Checked;
                SendDBCinfo.DBCFilePath = DBCFilePath;
                // CanID changes only after every check has passed.
                CanID = SendDBCinfo.CanID;
                return true;
            }
            catch (Exception ex)
            { Common.LogFile.LogErr(ex.ToString()); return false; }
        }
        /// <summary>
        /// Refuses to save a database with no signals and asks for a path when needed. It then
        /// writes the model to DBCFilePath and clears the unsaved mark.
        /// </summary>
        private bool OnDBCSave(bool bSaveAs)
        {
            try
            {
                // Passing false applies the save rule of CheckSignalCount, which refuses only a
                // count of zero.
                if (!(CheckSignalCount(DBCView.dbcData, false)))
                {
                    return false;
                }    
                // A path dialog is shown for Save As or when no path is set yet. Cancelling it
                // aborts the save and leaves isDbcFileChanged as it was.
                if (bSaveAs || string.IsNullOrWhiteSpace(txtBoxLoadFilePath.Text))
                {
                    SaveFileDialog SelectDBCFile = new SaveFileDialog();
                    string DirectoryName = Common.IniFile.ReadDocuments("BTS.ini", "DefaultDir", "DBC", "", 1024);
                    if (!string.IsNullOrWhiteSpace(DirectoryName) && System.IO.Directory.Exists(DirectoryName))
                    {
                        SelectDBCFile.InitialDirectory = DirectoryName;
                    }
                    SelectDBCFile.Filter = @"*.dbc|*.dbc";
                    SelectDBCFile.Title = Common.Resource.Resource.save;
                    if (SelectDBCFile.ShowDialog() == DialogResult.OK)
                    {
                        IniFile.WriteDocuments("BTS.ini", "DefaultDir", "DBC", System.IO.Path.GetDirectoryName(SelectDBCFile.FileName));
                        DBCFilePath = SelectDBCFile.FileName;
                        txtBoxLoadFilePath.Text = DBCFilePath;
                        DBCFilePath=SelectDBCFile.FileName;
                    }
                    else
                    {
                        return false;
                    }
                }
                // isDbcFileChanged is cleared only after SaveDBC returns; an exception skips the
                // clearing and returns false.
                DBCView.SaveDBC(DBCFilePath);
                _isDbcFileChanged = false;
                RefreshTitle();
                return true;
               
            }
            catch (Exception ex)
            { LogFile.LogErr(ex.ToString()); return false; }
        }
        /// <summary>
        /// Builds SendDBCinfo from the selected rows. An empty selection gives a DBC with no
        /// messages, and the method still returns true.
        /// </summary>
        public bool GetSendDBC()
        {
            try
            {
                SendDBCinfo = new DBC();
                // Only rows in the current view list count. After Hide, that list holds just the
                // selected rows anyway.
                List<Common.DBCview.Info>  listSendData= DBCView.listDBCViewInfo.FindAll(p => p.Select).ToList();
                Dictionary<int, List<int>> dicDBCIndex = GetIndexFromInfo(listSendData);
                if(!( AddSelectDbc(dicDBCIndex)))
                {
                    string strSendDbc = Common.Resource.Resource.SendDbcFailure;
                    LogFile.LogHit(strSendDbc);
                    MessageBox.Show(strSendDbc);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            { Common.LogFile.LogErr(ex.ToString()); return false; }
        }
        public Dictionary<int, List<int>> GetIndexFromInfo(List<Common.DBCview.Info> listSelect)
        {
            Dictionary<int, List<int>> dicDBCIndex = new Dictionary<int, List<int>>();//消息-信号的索引
            try
            {
                int currentMsgIndex = 0; int currentSigIndex = 0;

                DBCMessage currentMsg = new DBCMessage();
                DBCSignal currentSig = new DBCSignal();
                foreach (Common.DBCview.Info info in listSelect)
                {
                    // The message and signal found for the previous row are cached. A new lookup
                    // happens only when the row no longer matches the cached one, so consecutive
                    // rows of one message reuse its index. The result maps message index to the
                    // list of selected signal indices.
                    if (!currentMsg.Equals(info))
                    {
                        // The signal cache is reset whenever the message changes, so a same-named
                        // signal in the next message is looked up again rather than reusing the
                        // old index.
                        currentSig = new DBCSignal();
                        // If the message cannot be found, the row is skipped and the cache is
                        // cleared so the following row does a fresh lookup.
                        if (!(DBCView.dbcData.GetMessageIndex(info, ref currentMsgIndex))) { currentMsg = new DBCMessage(); continue; }
                        currentMsg = DBCView.dbcData.messages[currentMsgIndex];
                    }
                    if (!currentSig.Equals(info))
                    {
                        if (!(currentMsg.GetSignalIndex(info, ref currentSigIndex))) { currentSig = new DBCSignal(); continue; }
                        currentSig = currentMsg.vSignals[currentSigIndex];
                    }
                    // Example: selected rows M1.a, M1.b and M2.c, at model indices 0/0, 0/2 and
                    // 3/1, give {0: [0, 2], 3: [1]}.
                    if (!dicDBCIndex.ContainsKey(currentMsgIndex))
                    {
                        dicDBCIndex[currentMsgIndex] = new List<int> { currentSigIndex };
                    }
                    else
                    {
                        dicDBCIndex[currentMsgIndex].Add(currentSigIndex);
                    }
                }
                return dicDBCIndex;
            }
            catch (Exception ex)
            { Common.LogFile.LogErr(ex.ToString()); return dicDBCIndex; }
        }
        /// <summary>
        /// Within a message, signals follow the order of the dictionary list. An index outside the
        /// model throws, is logged, and makes the method return false.
        /// </summary>
        public bool AddSelectDbc(Dictionary<int, List<int>> dicIndex)//选中的数据
        {
            try
            {
             // The whole DBC is cloned and then its messages are cleared, so database-level
             // settings carry over while only the selected messages and signals are added back.
             SendDBCinfo = DBCView.dbcData.Clone();
             SendDBCinfo.messages.Clear();
                foreach (var Msgitem in dicIndex)
                {
                    var msg = DBCView.dbcData.messages[Msgitem.Key];
                    DBCMessage dbcMessage = msg.Clone();
                    dbcMessage.vSignals.Clear();
                    // The mask is rebuilt from zero for each copied message, so it lists only the
                    // signals chosen this time.
                    dbcMessage.DataSigIndex = 0;
                    foreach (var Sigitem in Msgitem.Value)
                    {
                        var sig = msg.vSignals[Sigitem];
                        dbcMessage.vSignals.Add(sig.Clone());
                        // Each selected signal's index in the source message sets one bit of
                        // DataSigIndex. For example, picking signals 0 and 3 gives 1 | 8 = 9. The
                        // shift is on a ulong, so the bits stay unique only for signal indices 0
                        // to 63.
                        dbcMessage.DataSigIndex = dbcMessage.DataSigIndex|((ulong)1 << Sigitem);
                    }
                    SendDBCinfo.messages.Add(dbcMessage);
                }
                return true;
            }
            catch (Exception ex)
            { Common.LogFile.LogErr(ex.ToString()); return false; }
        }
        /// <summary>
        /// Static, so it depends only on its arguments. For example, "3" gives 3, while "" or "abc"
        /// gives 0. On success the parsed number overwrites SendDBCinfo.CanID.
        /// </summary>
        public static bool CheckCAN(DBC SendDBCinfo, string TextBoxCanID)
        {
            try
            {
                uint CAN = 0;
                uint.TryParse(TextBoxCanID, out CAN);
                // Empty or unparsable text parses as 0. A zero interface is refused only for a
                // CAN-type send with at least one message; otherwise 0 is accepted and stored.
                if (0 == CAN && SendDBCinfo.messages.Count > 0 && SendDBCinfo.sendType == DBC.Type.Can)
                {
                    string strInputCanID = Common.Resource.Resource.CanIDNoSet;
                    LogFile.LogHit(strInputCanID);
                    MessageBox.Show(strInputCanID, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                SendDBCinfo.CanID = CAN;
                return true;
            }
            catch (Exception ex)
            { Common.LogFile.LogErr(ex.ToString()); return false; }
        }
        /// <summary>
        /// Stops at the first message that breaks the rule and shows its name. A message whose
        /// signals are all read-only always passes.
        /// </summary>
        public static bool CheckCycleTime(DBC SendDBCinfo)
        {
            try
            {
                foreach (DBCMessage dbcMessage in SendDBCinfo.messages)
                {
                   // Within one message, every signal that is not read-only must share one cycle
                   // time, and read-only signals are ignored. Write signals at 100, 100 and 200 ms
                   // give two distinct values, so the message is rejected.
                   var timelist=  dbcMessage.vSignals.Where(p=>p.ReadWrite!= DBC.ReadWrite.Read).Select(p=>p.CycleTime).ToList().Distinct().ToList();
                    if(timelist.Count>1)
                    {
                        string strHit=string.Format(Common.Resource.Resource1.SameCycleTime, dbcMessage.Name);
                        LogFile.LogHit(strHit);
                        MessageBox.Show(strHit, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            { Common.LogFile.LogErr(ex.ToString()); return false; }
        }
        /// <summary>
        /// When sending, more than 300 signals counted by GetReadCount are refused. When saving
        /// (bSend false), only a count of 0 is refused, so an empty database cannot be written to
        /// disk.
        /// </summary>
        public static bool CheckSignalCount(DBC DBCinfo,bool bSend = true)//发送数据库
        {
            try
            {
                // GetReadCount supplies the single count that both the send limit and the save
                // limit use.
                int SignalCount = DBCinfo.GetReadCount();
                if (bSend)
                {
                    if (SignalCount > 300)
                    {
                        string strSignalCount = string.Format(Common.Resource.Resource2.CheckSigCount, SignalCount, 300);
                        LogFile.LogHit(strSignalCount);
                        MessageBox.Show(strSignalCount, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                else
                {
                    if (SignalCount == 0)
                    {
                        string strSignalCount = string.Format(Common.Resource.Resource1.SigCount, SignalCount);
                        LogFile.LogHit(strSignalCount);
                        MessageBox.Show(strSignalCount, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            { Common.LogFile.LogErr(ex.ToString()); return false; }
        }
        /// <summary>
        /// Returns true when nothing is unsaved, when the user answers No, or when the save
        /// succeeds. Only a failed or cancelled save returns false.
        /// </summary>
        private bool CheckDBCSave()
        {         
            if (isDbcFileChanged)
            {
                if (DialogResult.Yes == MessageBox.Show(Common.Resource.Resource.dbcFileChangedSave,Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    if (!(OnDBCSave(false)))//保存失败
                    { return false; }
                }
            }
            return true;
        }

        /// <summary>
        /// The designer container. The context menu is created inside it, so Dispose releases the
        /// menu together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private CommonCtrl.DataGridViewNF dataGridViewDBCEditShow;
        private CommonCtrl.LimitTextBox txtBoxLoadFilePath;
        private ContextMenuStrip contextMenuStripDBCCurr;
        private ToolStripMenuItem MenuItemSelect;
        private ToolStripMenuItem MenuItemCancel;
        private ToolStripMenuItem MenuItemDel;
        private ToolStripMenuItem MenuItemSelectAll;
        private ToolStripMenuItem MenuItemInvertSelect;
        private CommonCtrl.LimitTextBox limitTextBoxCanID;
        private Label lbltxtCanID;
        private Button buttonLoadFile;
        private ToolStripMenuItem toolStripMenuItemNew;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolStripMenuItemEdit;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem MenuItemHidden;
        private ToolStripMenuItem MenuItemDisplay;
        private ToolStripMenuItem MenuItemFind;
        private Panel panelDbcEdit;
        private Panel panelTop;
        private Label labelDBCFolder;
        private ToolStripMenuItem MenuItemSetCusVar;
        private ToolStripMenuItem MenuItemDelCusVar;
        private ToolStripSeparator toolStripSeparator1;
        private CheckBox checkBoxCanFD;
        private DataGridViewTextBoxColumn colIndex;
        private DataGridViewCheckBoxColumn colCheck;
        private DataGridViewTextBoxColumn colMessageList;
        private DataGridViewTextBoxColumn colMsgID;
        private DataGridViewTextBoxColumn colInformationName;
        private DataGridViewTextBoxColumn colFrameType;
        private DataGridViewTextBoxColumn colFrameFormat;
        private DataGridViewTextBoxColumn colRawValue;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colValue;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colStep;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colCycle;
        private DataGridViewTextBoxColumn colUnit;
        private DataGridViewTextBoxColumn colChangeRatio;
        private DataGridViewTextBoxColumn colChangeOffset;
        private DataGridViewTextBoxColumn colStartBit;
        private DataGridViewTextBoxColumn colBitWidth;
        private DataGridViewTextBoxColumn colMin;
        private DataGridViewTextBoxColumn colMax;
        private DataGridViewTextBoxColumn colSigned;
        private DataGridViewTextBoxColumn colOrder;
        private DataGridViewTextBoxColumn colGroups;
        private DataGridViewComboBoxColumn colReadWrite;
        private DataGridViewTextBoxColumn colCommen;
        private DataGridViewTextBoxColumn colFill;

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base form release
        /// everything else.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, columns and menus and wires every handler used above. The grid runs
        /// in virtual mode with full-row selection and edit-on-enter. The column order in
        /// Columns.AddRange must stay aligned with DBCview.Default.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CanDbcEdit));
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle messageListCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle msgIDCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle signalNameCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rawValueCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle valueCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle stepCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cycleCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle changeRatioCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle changeOffsetCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle startBitCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle bitWidthCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle minCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle maxCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle commentCellStyle = new DataGridViewCellStyle();
            this.contextMenuStripDBCCurr = new ContextMenuStrip(this.components);
            this.MenuItemSelect = new ToolStripMenuItem();
            this.MenuItemCancel = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.toolStripMenuItemEdit = new ToolStripMenuItem();
            this.MenuItemFind = new ToolStripMenuItem();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.toolStripMenuItemNew = new ToolStripMenuItem();
            this.MenuItemDel = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.MenuItemInvertSelect = new ToolStripMenuItem();
            this.MenuItemSelectAll = new ToolStripMenuItem();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.MenuItemSetCusVar = new ToolStripMenuItem();
            this.MenuItemDelCusVar = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.MenuItemHidden = new ToolStripMenuItem();
            this.MenuItemDisplay = new ToolStripMenuItem();
            this.lbltxtCanID = new Label();
            this.buttonLoadFile = new Button();
            this.panelDbcEdit = new Panel();
            this.panelTop = new Panel();
            this.checkBoxCanFD = new CheckBox();
            this.labelDBCFolder = new Label();
            this.limitTextBoxCanID = new CommonCtrl.LimitTextBox();
            this.txtBoxLoadFilePath = new CommonCtrl.LimitTextBox();
            this.dataGridViewDBCEditShow = new CommonCtrl.DataGridViewNF();
            this.colIndex = new DataGridViewTextBoxColumn();
            this.colCheck = new DataGridViewCheckBoxColumn();
            this.colMessageList = new DataGridViewTextBoxColumn();
            this.colMsgID = new DataGridViewTextBoxColumn();
            this.colInformationName = new DataGridViewTextBoxColumn();
            this.colFrameType = new DataGridViewTextBoxColumn();
            this.colFrameFormat = new DataGridViewTextBoxColumn();
            this.colRawValue = new DataGridViewTextBoxColumn();
            this.colValue = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colStep = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colCycle = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colUnit = new DataGridViewTextBoxColumn();
            this.colChangeRatio = new DataGridViewTextBoxColumn();
            this.colChangeOffset = new DataGridViewTextBoxColumn();
            this.colStartBit = new DataGridViewTextBoxColumn();
            this.colBitWidth = new DataGridViewTextBoxColumn();
            this.colMin = new DataGridViewTextBoxColumn();
            this.colMax = new DataGridViewTextBoxColumn();
            this.colSigned = new DataGridViewTextBoxColumn();
            this.colOrder = new DataGridViewTextBoxColumn();
            this.colGroups = new DataGridViewTextBoxColumn();
            this.colReadWrite = new DataGridViewComboBoxColumn();
            this.colCommen = new DataGridViewTextBoxColumn();
            this.colFill = new DataGridViewTextBoxColumn();
            this.contextMenuStripDBCCurr.SuspendLayout();
            this.panelDbcEdit.SuspendLayout();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDBCEditShow)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStripDBCCurr
            // 
            this.contextMenuStripDBCCurr.Items.AddRange(new ToolStripItem[] { this.MenuItemSelect, this.MenuItemCancel, this.toolStripSeparator3, this.toolStripMenuItemEdit, this.MenuItemFind, this.toolStripSeparator4, this.toolStripMenuItemNew, this.MenuItemDel, this.toolStripSeparator2, this.MenuItemInvertSelect, this.MenuItemSelectAll, this.toolStripSeparator5, this.MenuItemSetCusVar, this.MenuItemDelCusVar, this.toolStripSeparator1, this.MenuItemHidden, this.MenuItemDisplay });
            this.contextMenuStripDBCCurr.Name = "contextMenuStripCurr";
            this.contextMenuStripDBCCurr.Size = new System.Drawing.Size(179, 298);
            this.contextMenuStripDBCCurr.Opening += new CancelEventHandler(this.contextMenuStripDBCCurr_Opening);
            // 
            // MenuItemSelect
            // 
            this.MenuItemSelect.Name = "MenuItemSelect";
            this.MenuItemSelect.Size = new System.Drawing.Size(178, 22);
            this.MenuItemSelect.Text = "选择";
            this.MenuItemSelect.Click += new EventHandler(this.MenuItemSelect_Click);
            // 
            // MenuItemCancel
            // 
            this.MenuItemCancel.Name = "MenuItemCancel";
            this.MenuItemCancel.Size = new System.Drawing.Size(178, 22);
            this.MenuItemCancel.Text = "取消";
            this.MenuItemCancel.Click += new EventHandler(this.MenuItemCancel_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(175, 6);
            // 
            // toolStripMenuItemEdit
            // 
            this.toolStripMenuItemEdit.Name = "toolStripMenuItemEdit";
            this.toolStripMenuItemEdit.Size = new System.Drawing.Size(178, 22);
            this.toolStripMenuItemEdit.Text = "编辑";
            this.toolStripMenuItemEdit.Click += new EventHandler(this.toolStripMenuEdit_Click);
            // 
            // MenuItemFind
            // 
            this.MenuItemFind.Name = "MenuItemFind";
            this.MenuItemFind.ShortcutKeys = Keys.Control | Keys.F;
            this.MenuItemFind.Size = new System.Drawing.Size(178, 22);
            this.MenuItemFind.Text = "查找 ";
            this.MenuItemFind.Click += new EventHandler(this.MenuItemFind_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(175, 6);
            // 
            // toolStripMenuItemNew
            // 
            this.toolStripMenuItemNew.Name = "toolStripMenuItemNew";
            this.toolStripMenuItemNew.Size = new System.Drawing.Size(178, 22);
            this.toolStripMenuItemNew.Text = "添加";
            this.toolStripMenuItemNew.Click += new EventHandler(this.toolStripMenuItemNew_Click);
            // 
            // MenuItemDel
            // 
            this.MenuItemDel.Name = "MenuItemDel";
            this.MenuItemDel.ShortcutKeys = Keys.Control | Keys.D;
            this.MenuItemDel.Size = new System.Drawing.Size(178, 22);
            this.MenuItemDel.Text = "删除";
            this.MenuItemDel.Click += new EventHandler(this.MenuItemDelete_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(175, 6);
            // 
            // MenuItemInvertSelect
            // 
            this.MenuItemInvertSelect.Name = "MenuItemInvertSelect";
            this.MenuItemInvertSelect.Size = new System.Drawing.Size(178, 22);
            this.MenuItemInvertSelect.Text = "反选";
            this.MenuItemInvertSelect.Click += new EventHandler(this.MenuItemInvertSelect_Click);
            // 
            // MenuItemSelectAll
            // 
            this.MenuItemSelectAll.Name = "MenuItemSelectAll";
            this.MenuItemSelectAll.ShortcutKeys = Keys.Control | Keys.Shift | Keys.S;
            this.MenuItemSelectAll.Size = new System.Drawing.Size(178, 22);
            this.MenuItemSelectAll.Text = "全选";
            this.MenuItemSelectAll.Click += new EventHandler(this.MenuItemSelectAll_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(175, 6);
            // 
            // MenuItemSetCusVar
            // 
            this.MenuItemSetCusVar.Name = "MenuItemSetCusVar";
            this.MenuItemSetCusVar.Size = new System.Drawing.Size(178, 22);
            this.MenuItemSetCusVar.Text = "设置自定义变量";
            // 
            // MenuItemDelCusVar
            // 
            this.MenuItemDelCusVar.Name = "MenuItemDelCusVar";
            this.MenuItemDelCusVar.Size = new System.Drawing.Size(178, 22);
            this.MenuItemDelCusVar.Text = "删除自定义变量";
            this.MenuItemDelCusVar.Click += new EventHandler(this.MenuItemDelCusVar_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(175, 6);
            // 
            // MenuItemHidden
            // 
            this.MenuItemHidden.Name = "MenuItemHidden";
            this.MenuItemHidden.ShortcutKeys = Keys.Control | Keys.H;
            this.MenuItemHidden.Size = new System.Drawing.Size(178, 22);
            this.MenuItemHidden.Text = "隐藏";
            this.MenuItemHidden.Click += new EventHandler(this.MenuItemHidden_Click);
            // 
            // MenuItemDisplay
            // 
            this.MenuItemDisplay.Name = "MenuItemDisplay";
            this.MenuItemDisplay.Size = new System.Drawing.Size(178, 22);
            this.MenuItemDisplay.Text = "显示";
            this.MenuItemDisplay.Click += new EventHandler(this.MenuItemDisplay_Click);
            // 
            // lbltxtCanID
            // 
            this.lbltxtCanID.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lbltxtCanID.AutoSize = true;
            this.lbltxtCanID.Location = new System.Drawing.Point(919, 12);
            this.lbltxtCanID.Name = "lbltxtCanID";
            this.lbltxtCanID.Size = new System.Drawing.Size(47, 12);
            this.lbltxtCanID.TabIndex = 80;
            this.lbltxtCanID.Text = "CAN接口";
            // 
            // buttonLoadFile
            // 
            this.buttonLoadFile.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonLoadFile.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonLoadFile.Location = new System.Drawing.Point(812, 7);
            this.buttonLoadFile.Name = "buttonLoadFile";
            this.buttonLoadFile.Size = new System.Drawing.Size(31, 23);
            this.buttonLoadFile.TabIndex = 82;
            this.buttonLoadFile.Text = "...";
            this.buttonLoadFile.UseVisualStyleBackColor = true;
            this.buttonLoadFile.Click += new EventHandler(this.btnOpen_Click);
            // 
            // panelDbcEdit
            // 
            this.panelDbcEdit.BackColor = System.Drawing.SystemColors.Window;
            this.panelDbcEdit.Controls.Add(this.panelTop);
            this.panelDbcEdit.Controls.Add(this.dataGridViewDBCEditShow);
            this.panelDbcEdit.Dock = DockStyle.Fill;
            this.panelDbcEdit.Location = new System.Drawing.Point(0, 0);
            this.panelDbcEdit.Name = "panelDbcEdit";
            this.panelDbcEdit.Size = new System.Drawing.Size(1149, 470);
            this.panelDbcEdit.TabIndex = 83;
            // 
            // panelTop
            // 
            this.panelTop.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panelTop.BackColor = System.Drawing.SystemColors.Control;
            this.panelTop.Controls.Add(this.checkBoxCanFD);
            this.panelTop.Controls.Add(this.buttonLoadFile);
            this.panelTop.Controls.Add(this.labelDBCFolder);
            this.panelTop.Controls.Add(this.limitTextBoxCanID);
            this.panelTop.Controls.Add(this.txtBoxLoadFilePath);
            this.panelTop.Controls.Add(this.lbltxtCanID);
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1148, 37);
            this.panelTop.TabIndex = 83;
            // 
            // checkBoxCanFD
            // 
            this.checkBoxCanFD.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.checkBoxCanFD.AutoSize = true;
            this.checkBoxCanFD.Location = new System.Drawing.Point(1068, 11);
            this.checkBoxCanFD.Name = "checkBoxCanFD";
            this.checkBoxCanFD.Size = new System.Drawing.Size(54, 16);
            this.checkBoxCanFD.TabIndex = 174;
            this.checkBoxCanFD.Text = "CANFD";
            this.checkBoxCanFD.UseVisualStyleBackColor = true;
            this.checkBoxCanFD.CheckedChanged += new EventHandler(this.checkBoxCanFD_CheckedChanged);
            // 
            // labelDBCFolder
            // 
            this.labelDBCFolder.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelDBCFolder.AutoSize = true;
            this.labelDBCFolder.Location = new System.Drawing.Point(16, 12);
            this.labelDBCFolder.Name = "labelDBCFolder";
            this.labelDBCFolder.Size = new System.Drawing.Size(29, 12);
            this.labelDBCFolder.TabIndex = 81;
            this.labelDBCFolder.Text = "目录";
            // 
            // limitTextBoxCanID
            // 
            this.limitTextBoxCanID.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.limitTextBoxCanID.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.limitTextBoxCanID.BorderStyle = BorderStyle.FixedSingle;
            this.limitTextBoxCanID.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.limitTextBoxCanID.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.limitTextBoxCanID.Location = new System.Drawing.Point(970, 7);
            this.limitTextBoxCanID.Max = 8D;
            this.limitTextBoxCanID.MaxLength = 50;
            this.limitTextBoxCanID.Min = 0D;
            this.limitTextBoxCanID.Name = "limitTextBoxCanID";
            this.limitTextBoxCanID.Size = new System.Drawing.Size(45, 23);
            this.limitTextBoxCanID.TabIndex = 79;
            this.limitTextBoxCanID.TextEncode = ((System.Text.Encoding)(resources.GetObject("limitTextBoxCanID.TextEncode")));
            this.limitTextBoxCanID.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            this.limitTextBoxCanID.TextChanged += new EventHandler(this.txt_TextChanged);
            // 
            // txtBoxLoadFilePath
            // 
            this.txtBoxLoadFilePath.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtBoxLoadFilePath.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtBoxLoadFilePath.BorderStyle = BorderStyle.FixedSingle;
            this.txtBoxLoadFilePath.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtBoxLoadFilePath.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtBoxLoadFilePath.Location = new System.Drawing.Point(58, 7);
            this.txtBoxLoadFilePath.MaxLength = 50;
            this.txtBoxLoadFilePath.Name = "txtBoxLoadFilePath";
            this.txtBoxLoadFilePath.ReadOnly = true;
            this.txtBoxLoadFilePath.Size = new System.Drawing.Size(754, 23);
            this.txtBoxLoadFilePath.TabIndex = 77;
            this.txtBoxLoadFilePath.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtBoxLoadFilePath.TextEncode")));
            this.txtBoxLoadFilePath.TextChanged += new EventHandler(this.txt_TextChanged);
            // 
            // dataGridViewDBCEditShow
            // 
            this.dataGridViewDBCEditShow.AllowUserToAddRows = false;
            this.dataGridViewDBCEditShow.AllowUserToDeleteRows = false;
            this.dataGridViewDBCEditShow.AllowUserToResizeRows = false;
            this.dataGridViewDBCEditShow.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewDBCEditShow.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewDBCEditShow.bIntervalColor = false;
            this.dataGridViewDBCEditShow.bNeedDisableGray = false;
            this.dataGridViewDBCEditShow.BorderStyle = BorderStyle.None;
            this.dataGridViewDBCEditShow.bWhetherWrap = DataGridViewTriState.True;
            this.dataGridViewDBCEditShow.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            headerCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F);
            headerCellStyle.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            headerCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerCellStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridViewDBCEditShow.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dataGridViewDBCEditShow.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDBCEditShow.Columns.AddRange(new DataGridViewColumn[] { this.colIndex, this.colCheck, this.colMessageList, this.colMsgID, this.colInformationName, this.colFrameType, this.colFrameFormat, this.colRawValue, this.colValue, this.colStep, this.colCycle, this.colUnit, this.colChangeRatio, this.colChangeOffset, this.colStartBit, this.colBitWidth, this.colMin, this.colMax, this.colSigned, this.colOrder, this.colGroups, this.colReadWrite, this.colCommen, this.colFill });
            this.dataGridViewDBCEditShow.ContextMenuStrip = this.contextMenuStripDBCCurr;
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F);
            defaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            defaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            defaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridViewDBCEditShow.DefaultCellStyle = defaultCellStyle;
            this.dataGridViewDBCEditShow.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dataGridViewDBCEditShow.EnableHeadersVisualStyles = false;
            this.dataGridViewDBCEditShow.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewDBCEditShow.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewDBCEditShow.Location = new System.Drawing.Point(0, 42);
            this.dataGridViewDBCEditShow.Name = "dataGridViewDBCEditShow";
            this.dataGridViewDBCEditShow.ReDrawHead = false;
            this.dataGridViewDBCEditShow.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            rowHeaderCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderCellStyle.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F);
            rowHeaderCellStyle.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            rowHeaderCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            rowHeaderCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            rowHeaderCellStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridViewDBCEditShow.RowHeadersDefaultCellStyle = rowHeaderCellStyle;
            this.dataGridViewDBCEditShow.RowHeadersVisible = false;
            this.dataGridViewDBCEditShow.RowHeadersWidth = 20;
            this.dataGridViewDBCEditShow.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewDBCEditShow.RowTemplate.Height = 25;
            this.dataGridViewDBCEditShow.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewDBCEditShow.Size = new System.Drawing.Size(1146, 425);
            this.dataGridViewDBCEditShow.TabIndex = 70;
            this.dataGridViewDBCEditShow.VirtualMode = true;
            this.dataGridViewDBCEditShow.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridViewDBCEditShow_CellDoubleClick);
            this.dataGridViewDBCEditShow.CellMouseEnter += new DataGridViewCellEventHandler(this.dataGridViewDBCEditShow_CellMouseEnter);
            this.dataGridViewDBCEditShow.CellValidating += new DataGridViewCellValidatingEventHandler(this.dataGridViewDBCEditShow_CellValidating);
            this.dataGridViewDBCEditShow.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridViewDBCEditShow_CellValueChanged);
            this.dataGridViewDBCEditShow.CellValueNeeded += new DataGridViewCellValueEventHandler(this.dataGridViewDBCEditShow_CellValueNeeded);
            this.dataGridViewDBCEditShow.CellValuePushed += new DataGridViewCellValueEventHandler(this.dataGridViewDBCEditShow_CellValuePushed);
            this.dataGridViewDBCEditShow.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.dataGridViewDBCEditShow_ColumnHeaderMouseClick);
            this.dataGridViewDBCEditShow.CurrentCellDirtyStateChanged += new EventHandler(this.dataGridViewDBCEditShow_CurrentCellDirtyStateChanged);
            this.dataGridViewDBCEditShow.DataError += new DataGridViewDataErrorEventHandler(this.dataGridViewDBCEditShow_DataError);
            this.dataGridViewDBCEditShow.Scroll += new ScrollEventHandler(this.dataGridViewDBCEditShow_Scroll);
            // 
            // colIndex
            // 
            this.colIndex.HeaderText = "序号";
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colIndex.Width = 50;
            // 
            // colCheck
            // 
            this.colCheck.HeaderText = "选择";
            this.colCheck.Name = "colCheck";
            this.colCheck.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.colCheck.Width = 60;
            // 
            // colMessageList
            // 
            messageListCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.colMessageList.DefaultCellStyle = messageListCellStyle;
            this.colMessageList.HeaderText = "消息列表";
            this.colMessageList.Name = "colMessageList";
            this.colMessageList.ReadOnly = true;
            this.colMessageList.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.colMessageList.Width = 200;
            // 
            // colMsgID
            // 
            msgIDCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colMsgID.DefaultCellStyle = msgIDCellStyle;
            this.colMsgID.HeaderText = "消息ID(Hex)";
            this.colMsgID.Name = "colMsgID";
            this.colMsgID.ReadOnly = true;
            this.colMsgID.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.colMsgID.Width = 105;
            // 
            // colInformationName
            // 
            signalNameCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.colInformationName.DefaultCellStyle = signalNameCellStyle;
            this.colInformationName.HeaderText = "信号名";
            this.colInformationName.Name = "colInformationName";
            this.colInformationName.ReadOnly = true;
            this.colInformationName.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.colInformationName.Width = 200;
            // 
            // colFrameType
            // 
            this.colFrameType.HeaderText = "帧类型";
            this.colFrameType.Name = "colFrameType";
            this.colFrameType.ReadOnly = true;
            this.colFrameType.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colFrameType.Width = 80;
            // 
            // colFrameFormat
            // 
            this.colFrameFormat.HeaderText = "帧格式";
            this.colFrameFormat.Name = "colFrameFormat";
            this.colFrameFormat.ReadOnly = true;
            this.colFrameFormat.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colFrameFormat.Width = 80;
            // 
            // colRawValue
            // 
            rawValueCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colRawValue.DefaultCellStyle = rawValueCellStyle;
            this.colRawValue.HeaderText = "原始值(Hex)";
            this.colRawValue.Name = "colRawValue";
            this.colRawValue.ReadOnly = true;
            this.colRawValue.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colRawValue.Width = 80;
            // 
            // colValue
            // 
            valueCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colValue.DefaultCellStyle = valueCellStyle;
            this.colValue.HeaderText = "实际值";
            this.colValue.Name = "colValue";
            this.colValue.Resizable = DataGridViewTriState.True;
            this.colValue.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colValue.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            this.colValue.Width = 80;
            // 
            // colStep
            // 
            stepCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colStep.DefaultCellStyle = stepCellStyle;
            this.colStep.HeaderText = "步长";
            this.colStep.Max = 2147483647D;
            this.colStep.MaxInputLength = 10;
            this.colStep.Min = -2147483648D;
            this.colStep.Name = "colStep";
            this.colStep.Resizable = DataGridViewTriState.True;
            this.colStep.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colStep.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            this.colStep.Width = 60;
            // 
            // colCycle
            // 
            cycleCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colCycle.DefaultCellStyle = cycleCellStyle;
            this.colCycle.HeaderText = "周期(ms)";
            this.colCycle.Max = 4294967295D;
            this.colCycle.MaxInputLength = 10;
            this.colCycle.Min = 0D;
            this.colCycle.Name = "colCycle";
            this.colCycle.Resizable = DataGridViewTriState.True;
            this.colCycle.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colCycle.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            this.colCycle.Width = 70;
            // 
            // colUnit
            // 
            this.colUnit.HeaderText = "单位";
            this.colUnit.Name = "colUnit";
            this.colUnit.ReadOnly = true;
            this.colUnit.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colUnit.Width = 45;
            // 
            // colChangeRatio
            // 
            changeRatioCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colChangeRatio.DefaultCellStyle = changeRatioCellStyle;
            this.colChangeRatio.HeaderText = "变化比例";
            this.colChangeRatio.Name = "colChangeRatio";
            this.colChangeRatio.ReadOnly = true;
            this.colChangeRatio.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colChangeRatio.Width = 80;
            // 
            // colChangeOffset
            // 
            changeOffsetCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colChangeOffset.DefaultCellStyle = changeOffsetCellStyle;
            this.colChangeOffset.HeaderText = "变换偏移";
            this.colChangeOffset.Name = "colChangeOffset";
            this.colChangeOffset.ReadOnly = true;
            this.colChangeOffset.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colChangeOffset.Width = 80;
            // 
            // colStartBit
            // 
            startBitCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colStartBit.DefaultCellStyle = startBitCellStyle;
            this.colStartBit.HeaderText = "起始位";
            this.colStartBit.Name = "colStartBit";
            this.colStartBit.ReadOnly = true;
            this.colStartBit.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colStartBit.Width = 65;
            // 
            // colBitWidth
            // 
            bitWidthCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colBitWidth.DefaultCellStyle = bitWidthCellStyle;
            this.colBitWidth.HeaderText = "位宽";
            this.colBitWidth.Name = "colBitWidth";
            this.colBitWidth.ReadOnly = true;
            this.colBitWidth.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colBitWidth.Width = 45;
            // 
            // colMin
            // 
            minCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colMin.DefaultCellStyle = minCellStyle;
            this.colMin.HeaderText = "最小值";
            this.colMin.Name = "colMin";
            this.colMin.ReadOnly = true;
            this.colMin.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colMin.Width = 70;
            // 
            // colMax
            // 
            maxCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colMax.DefaultCellStyle = maxCellStyle;
            this.colMax.HeaderText = "最大值";
            this.colMax.Name = "colMax";
            this.colMax.ReadOnly = true;
            this.colMax.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colMax.Width = 70;
            // 
            // colSigned
            // 
            this.colSigned.HeaderText = "符号";
            this.colSigned.Name = "colSigned";
            this.colSigned.ReadOnly = true;
            this.colSigned.Width = 60;
            // 
            // colOrder
            // 
            this.colOrder.HeaderText = "字节顺序";
            this.colOrder.Name = "colOrder";
            this.colOrder.ReadOnly = true;
            this.colOrder.Width = 80;
            // 
            // colGroups
            // 
            this.colGroups.HeaderText = "自定义变量";
            this.colGroups.Name = "colGroups";
            this.colGroups.ReadOnly = true;
            this.colGroups.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colReadWrite
            // 
            this.colReadWrite.FlatStyle = FlatStyle.Flat;
            this.colReadWrite.HeaderText = "读写";
            this.colReadWrite.Name = "colReadWrite";
            this.colReadWrite.Width = 95;
            // 
            // colCommen
            // 
            commentCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.colCommen.DefaultCellStyle = commentCellStyle;
            this.colCommen.HeaderText = "注释";
            this.colCommen.MinimumWidth = 80;
            this.colCommen.Name = "colCommen";
            this.colCommen.ReadOnly = true;
            this.colCommen.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colFill
            // 
            this.colFill.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colFill.HeaderText = "";
            this.colFill.Name = "colFill";
            this.colFill.ReadOnly = true;
            // 
            // CanDbcEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1149, 470);
            this.Controls.Add(this.panelDbcEdit);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "CanDbcEdit";
            this.Text = "DBC";
            this.FormClosing += new FormClosingEventHandler(this.DBCEdit_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.DBCEdit_FormClosed);
            this.Load += new EventHandler(this.DBCEdit_Load);
            this.contextMenuStripDBCCurr.ResumeLayout(false);
            this.panelDbcEdit.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDBCEditShow)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
