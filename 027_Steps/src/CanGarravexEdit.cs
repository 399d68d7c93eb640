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
    /// Form that loads, edits, saves and selects signals of a GARRAVEX file. The grid runs in virtual
    /// mode over GARRAVEXView.listGARRAVEXViewInfo, and every edit is also written into GARRAVEXView.garravexData.
    /// </summary>
    public partial class CanGarravexEdit : Form
    {
        public bool isGarravexChanged
        {
            get { return _isGarravexChanged; }
            set { _isGarravexChanged = value;}
        }
        public bool isGarravexFileChanged
        {
            get { return _isGarravexFileChanged; }
            set  {  _isGarravexFileChanged = value; }
        }
        public string GARRAVEXFilePath
        {
            get { return _GARRAVEXFilePath; }
            set { _GARRAVEXFilePath = value; }
        }
        public uint CanID
        {
            get { return _CanID; }
            set { _CanID = value; }
        }
        public GARRAVEX SendDBCinfo
        {
            get { return _SendDBCinfo; }
            set { _SendDBCinfo = value; }
        }
        public ShowMode GARRAVEXShowMode
        {
            get { return _GARRAVEXShowMode; }
            set { _GARRAVEXShowMode = value; }
        }

        /// <summary>
        /// Set by any change, including selection, path or CAN ID edits.
        /// </summary>
        private bool _isGarravexChanged = false;
        /// <summary>
        /// Set only by content changes. It drives the "*" in the title and the save prompt.
        /// </summary>
        private bool _isGarravexFileChanged = false;
        private uint _CanID = 0;
        private GARRAVEX _SendDBCinfo = null;
        private Common.DBCview GARRAVEXView = new DBCview();
        
        private string _GARRAVEXFilePath = string.Empty;
        public bool EnableEdit { get { return _enableEdit; } set { _enableEdit = value;  }}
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
        private ShowMode _GARRAVEXShowMode;
        CommonCtrl.DataGridViewHeadMenu dataGridViewHeadMenu = null;
        private List<string> _listMenuItemHidden = new List<string>();
        private SysConfigParam _sysConfig = new SysConfigParam();
        private int _CurRowIndex = 0;
        private int _CurColIndex = 0;
        private bool _isLoading; 
        private bool _enableEdit = true;

        /// <summary>
        /// True after Hide. Sorting then keeps the filtered set, and Display clears the flag.
        /// </summary>
        private bool _bHiddenRow;
        private Grouping GroupsEdit = new Grouping();
        private FindWnd findWnd = null;
        private void OnFindGARRAVEX(object sender, EventArgs e)
        {
            try
            {
                if (findWnd != null && findWnd.dicFind.Count>0)
                {
                    List<int> listindex = GARRAVEXView.FindIndex(findWnd.dicFind);
                    FindWnd.FindResultEvent eve = new FindWnd.FindResultEvent();
                    if (listindex.Count ==0)//未查找到
                    {
                        findWnd.FindResEvent?.Invoke(this, eve);
                        return;
                    }
                    int rowIndex = dataGridViewGARRAVEXEditShow.CurrentCell.RowIndex;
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
                    SetDataGridView(dataGridViewGARRAVEXEditShow, dataGridViewGARRAVEXEditShow.RowCount, nIndex);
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
                    dataGridView.CurrentCell = dataGridView.Rows[ nSelectIndex].Cells[0];
                    dataGridView.Invalidate(); 
                }
            }
            catch(Exception ex)
            { LogFile.LogErr(ex.ToString()); }
        }
        public CanGarravexEdit(SysConfigParam sysConfig,GARRAVEX DBCinfo,ShowMode Showmode,Grouping CusVarGroup)
        {
            // _isLoading stays true until DisplayManage has filled the path, CAN ID and CAN FD
            // controls. This keeps their change handlers from marking the GARRAVEX as changed during
            // construction.
            _isLoading = true;
            _sysConfig = sysConfig;
            GARRAVEXFilePath = DBCinfo.GARRAVEXFilePath;
            GARRAVEXShowMode = Showmode;
            CanID = DBCinfo.CanID;
            IsCanFD = DBCinfo.IsCanFD;
            GroupsEdit = CusVarGroup;
            InitializeComponent();
            RefreshLanguage();
            Init(DBCinfo);
            InitSigMenuItemCusVar();
            DisplayManage();
            _isLoading = false;
        }

        public void Init(GARRAVEX DBCinfo)
        {
            try
            {
                // In edit and send modes, an existing file on disk is the source of the grid and
                // the passed GARRAVEX only supplies the preselection. Otherwise the grid is built
                // directly from the passed GARRAVEX.
                if (ShowMode.EditMode == GARRAVEXShowMode || GARRAVEXShowMode == ShowMode.SendMode)
                {
                    if(System.IO.File.Exists(GARRAVEXFilePath))
                    {
                       GARRAVEXView.LoadViewInfo(GARRAVEXFilePath);
                    }
                    else
                    {
                        GARRAVEXView.listGARRAVEXViewInfo = GARRAVEXView.GetAllGARRAVEXViewInfo(DBCinfo);
                        GARRAVEXView.garravexData = DBCinfo;
                    }
                }
                else
                {
                    GARRAVEXView.listGARRAVEXViewInfo = GARRAVEXView.GetAllGARRAVEXViewInfo(DBCinfo);
                    GARRAVEXView.garravexData = DBCinfo;
                }
                InitComboBoxReadWrite();
                RefreshRowCount();
                InitSelectGARRAVEX(DBCinfo);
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
                GARRAVEX.ReadWrite[] comboType = new GARRAVEX.ReadWrite[] { GARRAVEX.ReadWrite.Read, GARRAVEX.ReadWrite.Write, GARRAVEX.ReadWrite.ReadWrite };
                foreach (GARRAVEX.ReadWrite items in comboType)
                {
                    colReadWrite.Items.Add(items.ToString());
                }
            }
            catch (Exception ex)
            { Common.LogFile.LogErr(ex.ToString()); }
        }
        private void InitSelectGARRAVEX(GARRAVEX GARRAVEXSelect)
        {
            try
            {
                if (GARRAVEXSelect == null)
                {
                    LogFile.LogHit(string.Format("GARRAVEXSelect == null"));
                    return;
                }
                // The channel-data mode shows the database without restoring any selection or
                // per-signal settings.
                if (_GARRAVEXShowMode == ShowMode.CtrlCanData)//通道管理数据库
                {
                    return;
                }
                foreach (var msg in GARRAVEXSelect.messages)
                {
                    foreach (var sig in msg.vSignals)
                    {
                            // A view row is matched to a preselected signal by message name,
                            // signal name and start bit. StartBit is held as text in the view, so
                            // the bit number is compared as a string. Signals with no matching row
                            // are left unselected.
                            int index = GARRAVEXView.listGARRAVEXViewInfo.FindIndex(t => t.MessageList.Equals(msg.Name) && t.SignalName.Equals(sig.strName)&&t.StartBit.Equals(sig.iStartBit.ToString()));
                            if (-1 != index)
                            {
                                GARRAVEXView.listGARRAVEXViewInfo[index].Select = true;
                                GARRAVEXView.listGARRAVEXViewInfo[index].strGroup = sig.GetCustomVarStr();
                                GARRAVEXView.listGARRAVEXViewInfo[index].strValue = sig.GetValue();
                                GARRAVEXView.listGARRAVEXViewInfo[index].RawValue = sig.GetRawValue();
                                GARRAVEXView.listGARRAVEXViewInfo[index].StepLength = sig.StepLength.ToString();
                                GARRAVEXView.listGARRAVEXViewInfo[index].CycleTime = sig.CycleTime.ToString();
                                GARRAVEXView.listGARRAVEXViewInfo[index].ReadWrite = sig.ReadWrite.ToString();
                                // The model receives a clone of the caller's signal, so later
                                // edits in this form do not write back into the GARRAVEX passed to the
                                // constructor.
                                GARRAVEXView.garravexData.InitSigFromInfo(GARRAVEXView.listGARRAVEXViewInfo[index], sig.Clone());
                            }
                    }
                }
            }
            catch (Exception ex)
            {Common.LogFile.LogErr(ex.ToString());}
        }
        private void DisplayManage()
        {
            try
            {
                switch (GARRAVEXShowMode)
                {
                    case ShowMode.SendMode: SendModeDisplay(); break;
                    case ShowMode.RedisplayMode: RedisplayModeDisplay(); break;
                    case ShowMode.CtrlCanData: CtrlCanDataDisplay(); break; 
                }
                txtBoxLoadFilePath.Text = GARRAVEXFilePath;
                limitTextBoxCanID.Text = CanID.ToString();
                checkBoxCanFD.Checked = IsCanFD;
            }
            catch (Exception ex)
            {Common.LogFile.LogErr(string.Format("DisplayManage函数异常消息:{0}," , ex.ToString()));}
        }
        private void SendModeDisplay()
        {
            // These hidden-column lists must be set before GARRAVEXEdit_Load builds the header menu
            // from _listMenuItemHidden. Changing them after Load has no effect on that menu.
            _listMenuItemHidden = new List<string> { colReadWrite.Name, colGroups.Name };
        }
        private void RedisplayModeDisplay()
        {
            dataGridViewGARRAVEXEditShow.ReadOnly = true;
            _listMenuItemHidden = new List<string> { colCheck.Name };
        }
        private void CtrlCanDataDisplay()
        {
            _listMenuItemHidden = new List<string> { colCycle.Name, colStep.Name, colReadWrite.Name, colGroups.Name  };
            buttonLoadFile.Visible = false;
            txtBoxLoadFilePath.ReadOnly = true;
        }

        private void RefreshLanguage()
        {
            RefreshTitle();
            labelGARRAVEXFolder.Text = Common.Resource.Resource.directory;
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
        private void GARRAVEXEdit_Load(object sender, EventArgs e)
        {
            // RefreshEnable may add colCheck to the hidden list, so it has to run before
            // InitGARRAVEXEditHeadMenu reads that list.
            RefreshEnable();
            InitGARRAVEXEditHeadMenu();
        }
       private void InitGARRAVEXEditHeadMenu()
        {
            List<string> _listMenuItemFreeze = new List<string> { colIndex.Name, colMessageList.Name, colMsgID.Name, colInformationName.Name};
            dataGridViewHeadMenu = new CommonCtrl.DataGridViewHeadMenu(dataGridViewGARRAVEXEditShow, new List<string>(),_listMenuItemFreeze, _listMenuItemHidden);
        }
        private void RefreshEnable()
        {
            try
            {
                if (!_enableEdit)
                {
                    dataGridViewGARRAVEXEditShow.ReadOnly = true;
                    // Every control in the top panel except labels is disabled, which covers the
                    // load button, path box, CAN ID box and CAN FD check box.
                    foreach (Control control in panelTop.Controls)
                    {
                        if (null == control as Label)
                        { control.Enabled = false; }
                    }
                    if (GARRAVEXShowMode == ShowMode.CtrlCanData && (!_listMenuItemHidden.Contains(colCheck.Name)))
                    {
                        _listMenuItemHidden.Add(colCheck.Name);
                    }
                }
            }
            catch (Exception ex)
            {Common.LogFile.LogErr(ex.ToString());}
        }
        public void GARRAVEXEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!CheckGARRAVEXSave())
            { e.Cancel = true; }
        }
        public void GARRAVEXEdit_FormClosed(object sender, FormClosedEventArgs e)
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
                dataGridViewGARRAVEXEditShow.RowCount = 0;
                dataGridViewGARRAVEXEditShow.RowCount = GARRAVEXView.listGARRAVEXViewInfo.Count;
            }
            catch (Exception ex)
            {Common.LogFile.LogErr(ex.ToString());}
        }
        private void RefreshTitle()
        {
            try
            {
                string strTitle = string.Empty;
                strTitle = string.Format("{0} ", Common.Resource.Resource.garravexEditor);
                // The "*" reflects only isGarravexFileChanged, which tracks content changes that need
                // saving. Selection and path changes set isGarravexChanged alone and do not mark the
                // title.
                if (isGarravexFileChanged)
                {
                    strTitle = strTitle + " " + GARRAVEXFilePath + "*";
                }
                else
                {
                    strTitle = strTitle + " " + GARRAVEXFilePath;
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
        private void txt_TextChanged(object sender, EventArgs e)
        {
            if (!_isLoading)
            {
                _isGarravexChanged = true;
                RefreshTitle();
            }
        }
        private void checkBoxCanFD_CheckedChanged(object sender, EventArgs e)
        {
            if (!_isLoading)
            {
                _isGarravexChanged = true;
                RefreshTitle();
                IsCanFD = checkBoxCanFD.Checked;
            }
        }
        private void dataGridViewGARRAVEXEditShow_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0||e.RowIndex>= GARRAVEXView.listGARRAVEXViewInfo.Count|| e.ColumnIndex >= Common.DBCview.Default.Count())
            {
                return;
            }
           Common.DBCview.Info GARRAVEXViewInfo = GARRAVEXView.listGARRAVEXViewInfo[e.RowIndex];
           // Grid columns map to view fields by position. DBCview.Default[i] must list the types
           // in the same order as the columns added in InitializeComponent. If a column is
           // inserted or moved without matching that list, every cell after it shows and writes
           // the wrong field.
           DBCview.Type columnType = Common.DBCview.Default[e.ColumnIndex];
            switch (columnType)
            {
                case Common.DBCview.Type.Index://序号
                    OnIndex(e);
                    break;
                case Common.DBCview.Type.Check://选中
                    OnCheck(GARRAVEXViewInfo,e);
                    break;
                default: e.Value = Common.DBCview.GetValue(columnType, GARRAVEXViewInfo);
                    break;           
            }
        }
        private void dataGridViewGARRAVEXEditShow_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= GARRAVEXView.listGARRAVEXViewInfo.Count)
            {
                return;
            }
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
                    Common.DBCview.Info GARRAVEXViewInfo = GARRAVEXView.listGARRAVEXViewInfo[e.RowIndex];
                    dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = GetValueRange(GARRAVEXViewInfo);
                }
            }
        }
        private void dataGridViewGARRAVEXEditShow_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0||e.RowIndex>= GARRAVEXView.listGARRAVEXViewInfo.Count || e.ColumnIndex >= Common.DBCview.Default.Count())
                {
                    return;
                }
                Common.DBCview.Info GARRAVEXViewInfo = GARRAVEXView.listGARRAVEXViewInfo[e.RowIndex];
                DBCview.Type columnType = Common.DBCview.Default[e.ColumnIndex];
                switch (columnType)
                {
                    case DBCview.Type.Check:
                        SetCheck(GARRAVEXViewInfo, e); break;
                    case DBCview.Type.Value:
                        SetValue(GARRAVEXViewInfo, e);break;
                    case DBCview.Type.Step:
                        SetStepLength(GARRAVEXViewInfo, e);break;
                    case DBCview.Type.CycleTime:
                        SetCycleTime(GARRAVEXViewInfo, e);break;
                    case DBCview.Type.ReadWrite:
                        SetReadWrite(GARRAVEXViewInfo, e);break;
                     default:   
                        break;
                }
            }
            catch (Exception ex)
            {Common.LogFile.LogErr(string.Format("dataGridViewGARRAVEXEditShow_CellValuePushed函数异常消息:{0}," , ex.ToString()));}
        }
        private void dataGridViewGARRAVEXEditShow_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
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
                        dataGridView.RefreshEdit();
                        dataGridView.Invalidate(dataGridView.GetCellDisplayRectangle(colCheck.Index, dataGridView.CurrentCell.RowIndex, false));
                    }
                }
            }
            catch (Exception ex)
            { Common.LogFile.LogErr(string.Format("dataGridViewGARRAVEXEditShow_ColumnHeaderMouseClick函数异常消息:{0}," , ex.ToString()));}
        }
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
                CustomSort(col.HeaderCell.SortGlyphDirection, Common.DBCview.Default[nIndex]);
            }
            catch (Exception ex)
            {LogFile.LogErr(ex.ToString());}
        }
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
                    if (sortMode == SortOrder.None)
                    {
                        foreach (var item in GARRAVEXView.GetAllGARRAVEXViewInfo(GARRAVEXView.garravexData))
                        {
                            if (GARRAVEXView.listGARRAVEXViewInfo.FindIndex(p => p.Equals(item)) != -1)
                            {
                                listSort.Add(item);
                            }
                        }
                    }
                    else
                    {
                        listSort = GARRAVEXView.listGARRAVEXViewInfo;
                    }
                }
                else
                {
                    // With nothing hidden, the list is always rebuilt from the model, so each sort
                    // starts from the model's own order.
                    listSort = GARRAVEXView.GetAllGARRAVEXViewInfo(GARRAVEXView.garravexData);
                }
                if (sortMode == SortOrder.None)
                {
                    GARRAVEXView.listGARRAVEXViewInfo = listSort;
                    return;
                }
                List<Common.DBCview.Info> listGARRAVEXInfo = new List<Common.DBCview.Info>();
                // Only the four column types made Programmatic in the designer reach this switch.
                // A column switched to Programmatic sort needs a case here, because an unmatched
                // type leaves listGARRAVEXInfo empty and the grid shows no rows.
                switch (sortColType)
                {
                    case DBCview.Type.Check:
                        if (sortMode == SortOrder.Ascending)
                        {
                            // For the check column, "ascending" puts selected rows first:
                            // OrderByDescending on a bool orders true before false.
                            listGARRAVEXInfo = (listSort.OrderByDescending(item => item.Select)).ToList();
                        }
                        else if (sortMode == SortOrder.Descending)
                        {
                            listGARRAVEXInfo = listSort.OrderBy(item => item.Select).ToList();
                        }
                        break;
                    case DBCview.Type.MessageList:
                        if (sortMode == SortOrder.Ascending)
                        {
                            listGARRAVEXInfo = (listSort.OrderBy(item => item.MessageList)).ToList();
                        }
                        else if (sortMode == SortOrder.Descending)
                        {
                            listGARRAVEXInfo = listSort.OrderByDescending(item => item.MessageList ).ToList();
                        }
                        break;
                    case DBCview.Type.MesID:
                        if (sortMode == SortOrder.Ascending)
                        {
                            listGARRAVEXInfo = (listSort.OrderBy(item => item.MessageID)).ToList();
                        }
                        else if (sortMode == SortOrder.Descending)
                        {
                            listGARRAVEXInfo = listSort.OrderByDescending(item => item.MessageID).ToList();
                        }
                        break;
                    case DBCview.Type.SigName:
                        if (sortMode == SortOrder.Ascending)
                        {
                            listGARRAVEXInfo = (listSort.OrderBy(item => item.SignalName)).ToList();
                        }
                        else if (sortMode == SortOrder.Descending)
                        {
                            listGARRAVEXInfo = listSort.OrderByDescending(item => item.SignalName).ToList();
                        }
                        break;
                }
                GARRAVEXView.listGARRAVEXViewInfo =listGARRAVEXInfo;
            }
            catch (Exception ex)
            {Common.LogFile.LogErr(ex.ToString()); }
        }
        private void OnIndex(DataGridViewCellValueEventArgs e)
        {
            e.Value = (e.RowIndex + 1).ToString();
        }
        private void OnCheck(Common.DBCview.Info GARRAVEXViewInfo,DataGridViewCellValueEventArgs e)
        {
            e.Value = GARRAVEXViewInfo.Select;
        }
        private void SetCheck(Common.DBCview.Info GARRAVEXViewInfo, DataGridViewCellValueEventArgs e)
        {
            if ((bool)e.Value)
            {
                GARRAVEXViewInfo.Select = true;
            }
            else
            {
                GARRAVEXViewInfo.Select = false;
            }
            GARRAVEXView.garravexData.SelectFromInfo(GARRAVEXViewInfo);
        }
        private void SetValue(Common.DBCview.Info GARRAVEXViewInfo, DataGridViewCellValueEventArgs e)
        {
            try
            {
                GARRAVEXViewInfo.strValue = e.Value.ToString();
                if (!(GARRAVEXView.garravexData.ValueFromInfo(GARRAVEXViewInfo)))
                {
                    e.Value = GARRAVEXViewInfo.strValue;
                }
                // The whole grid is repainted so the other columns of the edited row are fetched
                // again through CellValueNeeded.
                dataGridViewGARRAVEXEditShow.Invalidate();
            }
            catch(Exception ex)
            {Common.LogFile.LogErr(ex.ToString());}
        }
        private void SetStepLength(Common.DBCview.Info GARRAVEXViewInfo, DataGridViewCellValueEventArgs e)
        {
            try
            {
                string steplen = string.Empty;
                // A cleared step cell arrives as null and is stored as an empty string.
                if (e.Value != null)
                { steplen = e.Value.ToString(); }
                GARRAVEXViewInfo.StepLength = steplen;
                GARRAVEXView.garravexData.StepLengthFromInfo(GARRAVEXViewInfo);
            }
            catch (Exception ex)
            {LogFile.LogErr(ex.ToString());}
        }
        private void SetCycleTime(Common.DBCview.Info GARRAVEXViewInfo, DataGridViewCellValueEventArgs e)
        {
            try
            {
                GARRAVEXViewInfo.CycleTime = e.Value.ToString();
                GARRAVEXView.garravexData.CycleTimeFromInfo(GARRAVEXViewInfo);
            }
            catch (Exception ex)
            {LogFile.LogErr(ex.ToString()); }
        }
        private void SetReadWrite(Common.DBCview.Info GARRAVEXViewInfo, DataGridViewCellValueEventArgs e)
        {
            try
            {
                GARRAVEXViewInfo.ReadWrite = e.Value.ToString();
                GARRAVEXView.garravexData.ReadWriteFromInfo(GARRAVEXViewInfo);
            }
            catch (Exception ex)
            { LogFile.LogErr(ex.ToString()); }
        }

        private string GetValueRange(Common.DBCview.Info GARRAVEXViewInfo)
        {
            string ValueRange = string.Empty;
            try
            {
                double sigmin = 0;
                double sigmax = 0;
                if(GARRAVEXView.garravexData.GetValueRange(GARRAVEXViewInfo, ref sigmin,ref sigmax))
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
        private void dataGridViewGARRAVEXEditShow_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                dataGridViewGARRAVEXEditShow.Invalidate();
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
                    findWnd.FindEvent += new EventHandler(OnFindGARRAVEX);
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
            Dictionary<string, int> dicIndex = new Dictionary<string, int>();
            dicIndex[colMessageList.HeaderText] = colMessageList.Index;
            dicIndex[colMsgID.HeaderText] = colMsgID.Index;
            dicIndex[colInformationName.HeaderText] = colInformationName.Index;
            return dicIndex;
        }
        private void dataGridViewGARRAVEXEditShow_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (!_isLoading)
                {
                    _isGarravexChanged = true;
                    RefreshTitle();
                }
            }
            catch (Exception ex)
            { LogFile.LogErr(ex.ToString()); }
        }
        private void dataGridViewGARRAVEXEditShow_CurrentCellDirtyStateChanged(object sender, EventArgs e)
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

        private void dataGridViewGARRAVEXEditShow_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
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
                        if (GARRAVEXView.listGARRAVEXViewInfo.Count <= e.RowIndex)
                        {
                            return;
                        }
                         Common.DBCview.Info GARRAVEXViewInfo=  GARRAVEXView.listGARRAVEXViewInfo[e.RowIndex];
                        int msgIndex  =0;int sigIndex =0;
                        if (!(GARRAVEXView.garravexData.GetIndex(GARRAVEXViewInfo, out msgIndex, out sigIndex)))
                        { return; }
                        // The custom-variable editor opens only for a signal that already has at
                        // least one variable.
                        if(GARRAVEXView.garravexData.messages[msgIndex].vSignals[sigIndex].ListCustomVar.Count==0)
                        {
                            return;
                        }
                        EditGroup editGroup = new EditGroup( GARRAVEXView.garravexData.messages[msgIndex].vSignals[sigIndex].GetGrouping(GroupsEdit));
                        editGroup.ShowMode = EditGroup.ShowType.CellClick;
                        // The editor can change variables only in edit mode; in other modes it is
                        // view-only.
                        editGroup.EnableEdit = (ShowMode.EditMode == GARRAVEXShowMode);
                        if(editGroup.ShowDialog()== DialogResult.OK)
                        {
                            GARRAVEXView.garravexData.messages[msgIndex].vSignals[sigIndex].ListCustomVar = editGroup.Groups.ListCusGroup.Select(p => p.Name).ToList();
                             GARRAVEXViewInfo.strGroup = GARRAVEXView.garravexData.messages[msgIndex].vSignals[sigIndex].GetCustomVarStr();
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
        private void dataGridViewGARRAVEXEditShow_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {}
        private void dataGridViewGARRAVEXEditShow_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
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
                    if (e.RowIndex > GARRAVEXView.listGARRAVEXViewInfo.Count)
                    {
                        return;
                    }
                    Common.DBCview.Info GARRAVEXViewInfo = GARRAVEXView.listGARRAVEXViewInfo[e.RowIndex];
                    // Empty input or an unchanged value skips the range check. A rejected value
                    // shows the allowed max and min, then cancels the edit so the cell keeps its
                    // old value.
                    if(!string.IsNullOrWhiteSpace(strvalue) && !strvalue.Equals(GARRAVEXViewInfo.strValue))
                    {

                        double sigmin = 0;
                        double sigmax = 0;
                        if(!GARRAVEXView.garravexData.IsValidValue(GARRAVEXViewInfo,strvalue,ref sigmin,ref sigmax))
                        {
                            MessageBox.Show(string.Format(Common.Resource.ResourceN.InputInvalidRange, strvalue, sigmax.ToString("f6"), sigmin.ToString("f6")));
                            dataGridViewGARRAVEXEditShow.CancelEdit();
                            e.Cancel = true;
                        }
                    }
                }
                else if (e.ColumnIndex == colCycle.Index)
                {
                    string strvalue = string.Empty;
                    if (e.FormattedValue != null)
                        strvalue = e.FormattedValue.ToString();
                    if (e.RowIndex > GARRAVEXView.listGARRAVEXViewInfo.Count)
                    {
                        return;
                    }
                    Common.DBCview.Info GARRAVEXViewInfo = GARRAVEXView.listGARRAVEXViewInfo[e.RowIndex];
                    if (!string.IsNullOrWhiteSpace(strvalue) && !strvalue.Equals(GARRAVEXViewInfo.strValue))
                    {
                        uint Cycle = 0;
                        // The cycle time must parse as an unsigned integer.
                        if(!uint.TryParse(strvalue,out Cycle))
                        {
                            MessageBox.Show(Common.Resource.Resource.pleaseInputUInt);
                            dataGridViewGARRAVEXEditShow.CancelEdit();
                            e.Cancel = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            { LogFile.LogErr(ex.ToString()); }
        }
        public void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                // If the user chooses to save and the save fails or is cancelled, the new or open
                // action is abandoned. Answering No discards the unsaved changes.
                if (!CheckGARRAVEXSave())
                { return; }
                txtBoxLoadFilePath.Text = string.Empty;
                if(!GARRAVEXFilePath.Equals(txtBoxLoadFilePath.Text))
                {
                    _isGarravexChanged = true;               
                }      
                GARRAVEXFilePath = string.Empty;
                GARRAVEXView.listGARRAVEXViewInfo.Clear();
                GARRAVEXView.garravexData = new GARRAVEX();
                RefreshRowCount();
                RefreshTitle();
                _isGarravexFileChanged = false;
            }
            catch (Exception ex)
            { LogFile.LogErr(ex.ToString()); }
        }
        public void btnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CheckGARRAVEXSave())
                { return; }
                OpenFileDialog SelectGARRAVEXFile = new OpenFileDialog();
                SelectGARRAVEXFile.Filter = @"*.garravex|*.garravex";
                string DirectoryName = Common.IniFile.ReadDocuments("BTS.ini", "DefaultDir", "GARRAVEX", "", 1024);
                if (!string.IsNullOrWhiteSpace(DirectoryName) && System.IO.Directory.Exists(DirectoryName))
                {
                    SelectGARRAVEXFile.InitialDirectory = DirectoryName;
                }
                if (SelectGARRAVEXFile.ShowDialog() == DialogResult.OK)
                {
                    IniFile.WriteDocuments("BTS.ini", "DefaultDir", "GARRAVEX", System.IO.Path.GetDirectoryName(SelectGARRAVEXFile.FileName));
                    txtBoxLoadFilePath.Text = SelectGARRAVEXFile.FileName;
                    if (!GARRAVEXFilePath.Equals(txtBoxLoadFilePath.Text))
                    {
                        _isGarravexChanged = true;
                    }
                    GARRAVEXFilePath = SelectGARRAVEXFile.FileName;       
                    GARRAVEXView.LoadViewInfo(GARRAVEXFilePath);
                    // Every signal of a newly opened file starts selected.
                    SelectAll();
                    RefreshRowCount();
                    RefreshTitle();
                    _isGarravexFileChanged = false;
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
                if (GARRAVEXShowMode == ShowMode.RedisplayMode)
                {
                    OnGARRAVEXSave(true);
                }
                else
                {
                    OnGARRAVEXSave(false);
                }
            }
            catch (Exception ex)
            { LogFile.LogErr(ex.ToString()); }
        }
        public void btnSaveAs_Click(object sender, EventArgs e)
        {
            try
            {
                OnGARRAVEXSave(true);
            }
            catch (Exception ex)
            { LogFile.LogErr(ex.ToString()); }
        }
        private void contextMenuStripGARRAVEXCurr_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                if (ShowMode.RedisplayMode == GARRAVEXShowMode||!_enableEdit)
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
                if (ShowMode.SendMode == GARRAVEXShowMode||ShowMode.CtrlCanData== GARRAVEXShowMode)
                {
                    ContextMenuStrip cms = sender as ContextMenuStrip;
                    cms.Items.Clear();
                    if (dataGridViewGARRAVEXEditShow.RowCount > 0)
                    {
                        cms.Items.AddRange(new ToolStripItem[] { MenuItemSelect, MenuItemCancel, toolStripSeparator3,  MenuItemFind,toolStripSeparator4, MenuItemInvertSelect, MenuItemSelectAll,toolStripSeparator5, MenuItemHidden, MenuItemDisplay });
                    }
                    else if (_bHiddenRow)
                    {
                        // With every row hidden, only Display is offered, so the user can bring
                        // the rows back.
                        cms.Items.AddRange(new ToolStripItem[] { MenuItemDisplay });
                    }
                    if (cms.Items.Count == 0)
                    {
                        e.Cancel = true;
                    }
                }
                else
                {
                    ContextMenuStrip cms = sender as ContextMenuStrip;
                    cms.Items.Clear();
                    if (dataGridViewGARRAVEXEditShow.RowCount == 0)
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
        private void MenuItemSelect_Click(object sender, EventArgs e)//选择
        {
            try
            {
                foreach (DataGridViewCell cell in dataGridViewGARRAVEXEditShow.SelectedCells)
                {
                    if (!(GARRAVEXView.listGARRAVEXViewInfo[cell.RowIndex].Select))
                    { _isGarravexChanged = true; }
                    GARRAVEXView.listGARRAVEXViewInfo[cell.RowIndex].Select = true;
                    GARRAVEXView.garravexData.SelectFromInfo(GARRAVEXView.listGARRAVEXViewInfo[cell.RowIndex]);
                }
                dataGridViewGARRAVEXEditShow.RefreshEdit();
                dataGridViewGARRAVEXEditShow.Invalidate();
                RefreshTitle();
            }
            catch (Exception ex)
            { LogFile.LogErr(ex.ToString()); }
        }
        private void MenuItemCancel_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewCell cell in dataGridViewGARRAVEXEditShow.SelectedCells)
                {
                    if ((GARRAVEXView.listGARRAVEXViewInfo[cell.RowIndex].Select))
                    { _isGarravexChanged = true; }
                    GARRAVEXView.listGARRAVEXViewInfo[cell.RowIndex].Select = false;
                    GARRAVEXView.garravexData.SelectFromInfo(GARRAVEXView.listGARRAVEXViewInfo[cell.RowIndex]);
                }
                dataGridViewGARRAVEXEditShow.RefreshEdit();
                dataGridViewGARRAVEXEditShow.Invalidate(); 
                RefreshTitle();
            }
            catch (Exception ex)
            { LogFile.LogErr(string.Format("MenuItemCancel_Click函数异常:{0}" , ex.ToString())); }
        }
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
                dataGridViewGARRAVEXEditShow.EndEdit();
                foreach (var item in NetCommWnd.GetSelectRow(dataGridViewGARRAVEXEditShow, false))
                {
                    int nMsg = 0; int nSig = 0;
                    Common.DBCview.Info GARRAVEXViewInfo = GARRAVEXView.listGARRAVEXViewInfo[item.Key];
                    if(GARRAVEXView.garravexData.GetIndex(GARRAVEXViewInfo,out nMsg,out nSig))
                    {
                        // The view row and the model signal are removed together, and only when
                        // GetIndex finds the signal in the model.
                        GARRAVEXView.listGARRAVEXViewInfo.Remove(GARRAVEXViewInfo);
                        GARRAVEXView.garravexData.messages[nMsg].vSignals.RemoveAt(nSig);
                        dataGridViewGARRAVEXEditShow.Rows.RemoveAt(item.Key);
                    }
                }
                _isGarravexChanged = true;
                _isGarravexFileChanged = true;
                dataGridViewGARRAVEXEditShow.Refresh();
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
                dataGridViewGARRAVEXEditShow.RefreshEdit();
                dataGridViewGARRAVEXEditShow.Invalidate();
                RefreshTitle();
            }
            catch (Exception ex)
            { LogFile.LogErr(string.Format("MenuItemSelectAll_Click函数异常:{0}" , ex.ToString())); }
        }
        private void SelectAll()
        {
            foreach (var item in GARRAVEXView.listGARRAVEXViewInfo)
            {
                if (!(item.Select))
                { _isGarravexChanged = true; }
                item.Select = true;
                GARRAVEXView.garravexData.SelectFromInfo(item);
            }
        }
        private void MenuItemInvertSelect_Click(object sender, EventArgs e)//反选
        {
            try
            {
                foreach (var item in GARRAVEXView.listGARRAVEXViewInfo)
                {
                    item.Select = !item.Select;
                    GARRAVEXView.garravexData.SelectFromInfo(item);
                }
                _isGarravexChanged = true;
                dataGridViewGARRAVEXEditShow.RefreshEdit();
                dataGridViewGARRAVEXEditShow.Invalidate();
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
                // EditGARRAVEXAfterProcessing rebuilds every row. They are restored afterwards only if
                // those rows still exist.
                GetCurrentCellIndex(dataGridViewGARRAVEXEditShow, ref _CurRowIndex, ref _CurColIndex);
                dataGridViewGARRAVEXEditShow.EndEdit();
                int firstDisplayIndex=dataGridViewGARRAVEXEditShow.FirstDisplayedScrollingRowIndex;
                GarravexDataEditWnd wnd = new GarravexDataEditWnd();
                wnd.SysConfParam = _sysConfig;
                wnd.GarravexEdit = GARRAVEXView.garravexData;
                wnd.EnableEdit = _enableEdit;
                wnd.IsCanFD = IsCanFD;
                if (wnd.ShowDialog() == DialogResult.OK)
                {
                    EditGARRAVEXAfterProcessing(wnd);
                    if (dataGridViewGARRAVEXEditShow.RowCount > firstDisplayIndex && firstDisplayIndex >= 0)
                    {
                        dataGridViewGARRAVEXEditShow.FirstDisplayedScrollingRowIndex = firstDisplayIndex;
                    }
                    if (dataGridViewGARRAVEXEditShow.RowCount > 0 && dataGridViewGARRAVEXEditShow.RowCount > _CurRowIndex)
                    {
                        SetCurrentCell(dataGridViewGARRAVEXEditShow, _CurRowIndex, _CurColIndex);
                    }
                }
            }
            catch (Exception ex)
            { LogFile.LogErr( ex.ToString()); }
        }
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
        private void SetCurrentCell(CommonCtrl.DataGridViewNF dataGridView, int rowIndex, int colIndex)
        {
            try
            {
                dataGridView.CurrentCell = dataGridView.Rows[rowIndex].Cells[colIndex];
            }
            catch (Exception ex)
            { LogFile.LogErr(string.Format("SetCurrentCell() Exception:{0}", ex.ToString())); }
        }
        public void EditGARRAVEXAfterProcessing(GarravexDataEditWnd newGARRAVEX)
        {
            try
            {
                // The dialog's GARRAVEX becomes the model, and the view list is rebuilt in full from
                // it.
                GARRAVEXView.garravexData = newGARRAVEX.GarravexEdit;
                GARRAVEXView.listGARRAVEXViewInfo = GARRAVEXView.GetAllGARRAVEXViewInfo(GARRAVEXView.garravexData);
                RefreshRowCount();
                if (newGARRAVEX.IsChanged)
                {
                    _isGarravexFileChanged = true;
                    _isGarravexChanged = true;
                    RefreshTitle();
                }
            }
            catch (Exception ex)
            { LogFile.LogErr(string.Format("EditGARRAVEXAfterProcessing()异常{0}",ex.ToString()));}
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
        public void EditClick()
        {
            try
            {
                dataGridViewGARRAVEXEditShow.EndEdit();
                GetCurrentCellIndex(dataGridViewGARRAVEXEditShow, ref _CurRowIndex, ref _CurColIndex);
                int firstDisplayIndex = dataGridViewGARRAVEXEditShow.FirstDisplayedScrollingRowIndex;
                int currentMsg = 0, currentSig = 0;
                GetCurrentMsgeAndSig(ref currentMsg, ref currentSig, _CurRowIndex);
                GarravexDataEditWnd wnd = new GarravexDataEditWnd();
                wnd.SysConfParam = _sysConfig;
                wnd.GarravexEdit = GARRAVEXView.garravexData;
                wnd.EnableEdit = _enableEdit;
                wnd.MsgIndex = currentMsg;
                wnd.SigIndex = currentSig;
                wnd.IsCanFD = IsCanFD;
                if (wnd.ShowDialog() == DialogResult.OK)//设置
                {
                    EditGARRAVEXAfterProcessing(wnd);
                    if (dataGridViewGARRAVEXEditShow.RowCount > firstDisplayIndex && firstDisplayIndex >= 0)
                    {
                        dataGridViewGARRAVEXEditShow.FirstDisplayedScrollingRowIndex = firstDisplayIndex;
                    }
                    if (dataGridViewGARRAVEXEditShow.RowCount > 0 && dataGridViewGARRAVEXEditShow.RowCount > _CurRowIndex)
                    {
                        SetCurrentCell(dataGridViewGARRAVEXEditShow, _CurRowIndex, _CurColIndex);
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
                if (nIndex < GARRAVEXView.listGARRAVEXViewInfo.Count)//获取编辑的行
                {
                    uint Msgid = GARRAVEXView.listGARRAVEXViewInfo[nIndex].MessageID;
                    string strSigName = GARRAVEXView.listGARRAVEXViewInfo[nIndex].SignalName;
                    for (int iMsg = 0; iMsg < GARRAVEXView.garravexData.messages.Count; iMsg++)
                    {
                        // The first message with the row's ID wins, and the signal is matched by
                        // name inside it. If nothing matches, the caller's indices keep the values
                        // passed in, which is 0 from EditClick.
                        if (GARRAVEXView.garravexData.messages[iMsg].nMessage_Id == Msgid)
                        {
                            CurrentMsg = iMsg;
                            for (int iSig = 0; iSig < GARRAVEXView.garravexData.messages[iMsg].vSignals.Count; iSig++)
                            {
                                if (GARRAVEXView.garravexData.messages[iMsg].vSignals[iSig].strName.Equals(strSigName))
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
        private void MenuItemHidden_Click(object sender, EventArgs e)//隐藏
        {
            if (!_enableEdit)
            {
                return;
            }
            // Hide keeps only the selected rows. Display rebuilds the full list from the model.
            List<Common.DBCview.Info> listHiddenGARRAVEX = GARRAVEXView.listGARRAVEXViewInfo.Where(p => p.Select).ToList();
            GARRAVEXView.listGARRAVEXViewInfo = listHiddenGARRAVEX;
            dataGridViewGARRAVEXEditShow.RowCount = 0;
            dataGridViewGARRAVEXEditShow.RowCount = GARRAVEXView.listGARRAVEXViewInfo.Count;
            _bHiddenRow = true;
        }

        private void MenuItemDisplay_Click(object sender, EventArgs e)//显示
        {
            GARRAVEXView.listGARRAVEXViewInfo = GARRAVEXView.GetAllGARRAVEXViewInfo(GARRAVEXView.garravexData);
            dataGridViewGARRAVEXEditShow.RowCount = GARRAVEXView.listGARRAVEXViewInfo.Count;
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
                string type = item.Name.Substring(item.Name.IndexOf("_") + 1);
                byte nType = 0;
                byte.TryParse(type, out nType);
                foreach (var item1 in NetCommWnd.GetSelectRow(dataGridViewGARRAVEXEditShow,true))//找到被选中的行
                {
                    int msgIndex = 0; int sigIndex = 0;
                    Common.DBCview.Info GARRAVEXViewInfo = GARRAVEXView.listGARRAVEXViewInfo[item1.Key];
                    if(GARRAVEXView.garravexData.GetIndex(GARRAVEXViewInfo, out msgIndex, out sigIndex))
                    {
                        GARRAVEXSignal SigData =  GARRAVEXView.garravexData.messages[msgIndex].vSignals[sigIndex];
                        // The name is applied only if the variable still exists in GroupsEdit, and
                        // a signal never receives the same name twice.
                        if (null == GroupsEdit.ListCusGroup.Find(p => p.Name.Equals(strName)))
                        { continue; }
                        if (!(SigData.ListCustomVar.Contains(strName)))
                        {
                            SigData.ListCustomVar.Add(strName);
                        }
                        GARRAVEXViewInfo.strGroup = SigData.GetCustomVarStr();
                    }
                    _isGarravexChanged = true;
                }
                RefreshTitle();
                dataGridViewGARRAVEXEditShow.Invalidate();
            }
            catch (Exception ex)
            { LogFile.LogErr(ex.ToString()); }
        }
        private void StripMenuItemAdd_Click(object sender, EventArgs e)
        {
            try
            {
                List<int> listRow = NetCommWnd.GetSelectRow(dataGridViewGARRAVEXEditShow, true).Keys.ToList();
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
                foreach (var item1 in NetCommWnd.GetSelectRow(dataGridViewGARRAVEXEditShow, true))//找到被选中的行
                {
                    int msgIndex = 0; int sigIndex = 0;
                    Common.DBCview.Info GARRAVEXViewInfo = GARRAVEXView.listGARRAVEXViewInfo[item1.Key];
                    if (GARRAVEXView.garravexData.GetIndex(GARRAVEXViewInfo, out msgIndex, out sigIndex))
                    {
                        GARRAVEXSignal SigData = GARRAVEXView.garravexData.messages[msgIndex].vSignals[sigIndex];
                        // All custom variables of each selected signal are removed, not just one.
                        SigData.ListCustomVar.Clear();
                        GARRAVEXViewInfo.strGroup = string.Empty;
                    }
                    _isGarravexChanged = true;
                }
                if (_isGarravexChanged)
                {
                    RefreshTitle();
                    dataGridViewGARRAVEXEditShow.Invalidate();
                }
            }
            catch (Exception ex)
            { LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// The checks run in a fixed order. GetSendGARRAVEX must build SendDBCinfo first, and CheckCAN
        /// writes the CAN ID into it before the cycle and count checks read it. Any failure returns
        /// false with SendDBCinfo partly built.
        /// </summary>
        public bool btnOk_Click()
        {
            try
            {
                if (!(GetSendGARRAVEX()))
                { return false; }
                if (!(CheckCAN(SendDBCinfo, limitTextBoxCanID.Text)))
                { return false; }
                if (!(CheckCycleTime(SendDBCinfo)))
                { return false; }
                if (GARRAVEXShowMode == ShowMode.CtrlCanData)
                {
                    // The channel-data mode accepts at most 10 messages. Other non-send modes are
                    // limited by signal count instead, and SendMode skips both limits.
                    if (SendDBCinfo.messages.Count > 10)
                    {
                        MessageBox.Show(string.Format(Common.Resource.Resource2.SelectMsgCountUpper, SendDBCinfo.messages.Count, 10), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                else if (GARRAVEXShowMode != ShowMode.SendMode)
                {
                    if (!(CheckSignalCount(SendDBCinfo)))
                    { return false; }
                }
                SendDBCinfo.IsCanFD = checkBoxCanFD.Checked;
                SendDBCinfo.GARRAVEXFilePath = GARRAVEXFilePath;
                CanID = SendDBCinfo.CanID;
                return true;
            }
            catch (Exception ex)
            { Common.LogFile.LogErr(ex.ToString()); return false; }
        }
        private bool OnGARRAVEXSave(bool bSaveAs)
        {
            try
            {
                if (!(CheckSignalCount(GARRAVEXView.garravexData, false)))
                {
                    return false;
                }    
                // A path dialog is shown for Save As or when no path is set yet. Cancelling it
                // aborts the save and leaves isGarravexFileChanged as it was.
                if (bSaveAs || string.IsNullOrWhiteSpace(txtBoxLoadFilePath.Text))
                {
                    SaveFileDialog SelectGARRAVEXFile = new SaveFileDialog();
                    string DirectoryName = Common.IniFile.ReadDocuments("BTS.ini", "DefaultDir", "GARRAVEX", "", 1024);
                    if (!string.IsNullOrWhiteSpace(DirectoryName) && System.IO.Directory.Exists(DirectoryName))
                    {
                        SelectGARRAVEXFile.InitialDirectory = DirectoryName;
                    }
                    SelectGARRAVEXFile.Filter = @"*.garravex|*.garravex";
                    SelectGARRAVEXFile.Title = Common.Resource.Resource.save;
                    if (SelectGARRAVEXFile.ShowDialog() == DialogResult.OK)
                    {
                        IniFile.WriteDocuments("BTS.ini", "DefaultDir", "GARRAVEX", System.IO.Path.GetDirectoryName(SelectGARRAVEXFile.FileName));
                        GARRAVEXFilePath = SelectGARRAVEXFile.FileName;
                        txtBoxLoadFilePath.Text = GARRAVEXFilePath;
                        GARRAVEXFilePath=SelectGARRAVEXFile.FileName;
                    }
                    else
                    {
                        return false;
                    }
                }
                // isGarravexFileChanged is cleared only after SaveGARRAVEX returns; an exception skips the
                // clearing and returns false.
                GARRAVEXView.SaveGARRAVEX(GARRAVEXFilePath);
                _isGarravexFileChanged = false;
                RefreshTitle();
                return true;
               
            }
            catch (Exception ex)
            { LogFile.LogErr(ex.ToString()); return false; }
        }
        public bool GetSendGARRAVEX()
        {
            try
            {
                SendDBCinfo = new GARRAVEX();
                // Only rows in the current view list count. After Hide, that list holds just the
                // selected rows anyway.
                List<Common.DBCview.Info>  listSendData= GARRAVEXView.listGARRAVEXViewInfo.FindAll(p => p.Select).ToList();
                Dictionary<int, List<int>> dicGARRAVEXIndex = GetIndexFromInfo(listSendData);
                if(!( AddSelectGarravex(dicGARRAVEXIndex)))
                {
                    string strSendGarravex = Common.Resource.Resource.SendGarravexFailure;
                    LogFile.LogHit(strSendGarravex);
                    MessageBox.Show(strSendGarravex);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            { Common.LogFile.LogErr(ex.ToString()); return false; }
        }
        public Dictionary<int, List<int>> GetIndexFromInfo(List<Common.DBCview.Info> listSelect)
        {
            Dictionary<int, List<int>> dicGARRAVEXIndex = new Dictionary<int, List<int>>();//消息-信号的索引
            try
            {
                int currentMsgIndex = 0; int currentSigIndex = 0;

                GARRAVEXMessage currentMsg = new GARRAVEXMessage();
                GARRAVEXSignal currentSig = new GARRAVEXSignal();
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
                        currentSig = new GARRAVEXSignal();
                        // If the message cannot be found, the row is skipped and the cache is
                        // cleared so the following row does a fresh lookup.
                        if (!(GARRAVEXView.garravexData.GetMessageIndex(info, ref currentMsgIndex))) { currentMsg = new GARRAVEXMessage(); continue; }
                        currentMsg = GARRAVEXView.garravexData.messages[currentMsgIndex];
                    }
                    if (!currentSig.Equals(info))
                    {
                        if (!(currentMsg.GetSignalIndex(info, ref currentSigIndex))) { currentSig = new GARRAVEXSignal(); continue; }
                        currentSig = currentMsg.vSignals[currentSigIndex];
                    }
                    if (!dicGARRAVEXIndex.ContainsKey(currentMsgIndex))
                    {
                        dicGARRAVEXIndex[currentMsgIndex] = new List<int> { currentSigIndex };
                    }
                    else
                    {
                        dicGARRAVEXIndex[currentMsgIndex].Add(currentSigIndex);
                    }
                }
                return dicGARRAVEXIndex;
            }
            catch (Exception ex)
            { Common.LogFile.LogErr(ex.ToString()); return dicGARRAVEXIndex; }
        }
        public bool AddSelectGarravex(Dictionary<int, List<int>> dicIndex)//选中的数据
        {
            try
            {
             // The whole GARRAVEX is cloned and then its messages are cleared, so database-level
             // settings carry over while only the selected messages and signals are added back.
             SendDBCinfo = GARRAVEXView.garravexData.Clone();
             SendDBCinfo.messages.Clear();
                foreach (var Msgitem in dicIndex)
                {
                    var msg = GARRAVEXView.garravexData.messages[Msgitem.Key];
                    GARRAVEXMessage garravexMessage = msg.Clone();
                    garravexMessage.vSignals.Clear();
                    // The mask is rebuilt from zero for each copied message, so it lists only the
                    // signals chosen this time.
                    garravexMessage.DataSigIndex = 0;
                    foreach (var Sigitem in Msgitem.Value)
                    {
                        var sig = msg.vSignals[Sigitem];
                        garravexMessage.vSignals.Add(sig.Clone());
                        // Each selected signal's index in the source message sets one bit of
                        // DataSigIndex. For example, picking signals 0 and 3 gives 1 | 8 = 9. The
                        // shift is on a ulong, so the bits stay unique only for signal indices 0
                        // to 63.
                        garravexMessage.DataSigIndex = garravexMessage.DataSigIndex|((ulong)1 << Sigitem);
                    }
                    SendDBCinfo.messages.Add(garravexMessage);
                }
                return true;
            }
            catch (Exception ex)
            { Common.LogFile.LogErr(ex.ToString()); return false; }
        }
        public static bool CheckCAN(GARRAVEX SendDBCinfo, string TextBoxCanID)
        {
            try
            {
                uint CAN = 0;
                uint.TryParse(TextBoxCanID, out CAN);
                // Empty or unparsable text parses as 0. A zero interface is refused only for a
                // CAN-type send with at least one message; otherwise 0 is accepted and stored.
                if (0 == CAN && SendDBCinfo.messages.Count > 0 && SendDBCinfo.sendType == GARRAVEX.Type.Can)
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
        public static bool CheckCycleTime(GARRAVEX SendDBCinfo)
        {
            try
            {
                foreach (GARRAVEXMessage garravexMessage in SendDBCinfo.messages)
                {
                   // Within one message, every signal that is not read-only must share one cycle
                   // time, and read-only signals are ignored. Write signals at 100, 100 and 200 ms
                   // give two distinct values, so the message is rejected.
                   var timelist=  garravexMessage.vSignals.Where(p=>p.ReadWrite!= GARRAVEX.ReadWrite.Read).Select(p=>p.CycleTime).ToList().Distinct().ToList();
                    if(timelist.Count>1)
                    {
                        string strHit=string.Format(Common.Resource.Resource1.SameCycleTime, garravexMessage.Name);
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
        public static bool CheckSignalCount(GARRAVEX DBCinfo,bool bSend = true)//发送数据库
        {
            try
            {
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
        private bool CheckGARRAVEXSave()
        {         
            if (isGarravexFileChanged)
            {
                if (DialogResult.Yes == MessageBox.Show(Common.Resource.Resource.garravexFileChangedSave,Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    if (!(OnGARRAVEXSave(false)))//保存失败
                    { return false; }
                }
            }
            return true;
        }

        private System.ComponentModel.IContainer components = null;
        private CommonCtrl.DataGridViewNF dataGridViewGARRAVEXEditShow;
        private CommonCtrl.LimitTextBox txtBoxLoadFilePath;
        private ContextMenuStrip contextMenuStripGARRAVEXCurr;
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
        private Panel panelGarravexEdit;
        private Panel panelTop;
        private Label labelGARRAVEXFolder;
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

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CanGarravexEdit));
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
            this.contextMenuStripGARRAVEXCurr = new ContextMenuStrip(this.components);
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
            this.panelGarravexEdit = new Panel();
            this.panelTop = new Panel();
            this.checkBoxCanFD = new CheckBox();
            this.labelGARRAVEXFolder = new Label();
            this.limitTextBoxCanID = new CommonCtrl.LimitTextBox();
            this.txtBoxLoadFilePath = new CommonCtrl.LimitTextBox();
            this.dataGridViewGARRAVEXEditShow = new CommonCtrl.DataGridViewNF();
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
            this.contextMenuStripGARRAVEXCurr.SuspendLayout();
            this.panelGarravexEdit.SuspendLayout();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGARRAVEXEditShow)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStripGARRAVEXCurr
            // 
            this.contextMenuStripGARRAVEXCurr.Items.AddRange(new ToolStripItem[] { this.MenuItemSelect, this.MenuItemCancel, this.toolStripSeparator3, this.toolStripMenuItemEdit, this.MenuItemFind, this.toolStripSeparator4, this.toolStripMenuItemNew, this.MenuItemDel, this.toolStripSeparator2, this.MenuItemInvertSelect, this.MenuItemSelectAll, this.toolStripSeparator5, this.MenuItemSetCusVar, this.MenuItemDelCusVar, this.toolStripSeparator1, this.MenuItemHidden, this.MenuItemDisplay });
            this.contextMenuStripGARRAVEXCurr.Name = "contextMenuStripCurr";
            this.contextMenuStripGARRAVEXCurr.Size = new System.Drawing.Size(179, 298);
            this.contextMenuStripGARRAVEXCurr.Opening += new CancelEventHandler(this.contextMenuStripGARRAVEXCurr_Opening);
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
            // panelGarravexEdit
            // 
            this.panelGarravexEdit.BackColor = System.Drawing.SystemColors.Window;
            this.panelGarravexEdit.Controls.Add(this.panelTop);
            this.panelGarravexEdit.Controls.Add(this.dataGridViewGARRAVEXEditShow);
            this.panelGarravexEdit.Dock = DockStyle.Fill;
            this.panelGarravexEdit.Location = new System.Drawing.Point(0, 0);
            this.panelGarravexEdit.Name = "panelGarravexEdit";
            this.panelGarravexEdit.Size = new System.Drawing.Size(1149, 470);
            this.panelGarravexEdit.TabIndex = 83;
            // 
            // panelTop
            // 
            this.panelTop.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panelTop.BackColor = System.Drawing.SystemColors.Control;
            this.panelTop.Controls.Add(this.checkBoxCanFD);
            this.panelTop.Controls.Add(this.buttonLoadFile);
            this.panelTop.Controls.Add(this.labelGARRAVEXFolder);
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
            // labelGARRAVEXFolder
            // 
            this.labelGARRAVEXFolder.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelGARRAVEXFolder.AutoSize = true;
            this.labelGARRAVEXFolder.Location = new System.Drawing.Point(16, 12);
            this.labelGARRAVEXFolder.Name = "labelGARRAVEXFolder";
            this.labelGARRAVEXFolder.Size = new System.Drawing.Size(29, 12);
            this.labelGARRAVEXFolder.TabIndex = 81;
            this.labelGARRAVEXFolder.Text = "目录";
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
            // dataGridViewGARRAVEXEditShow
            // 
            this.dataGridViewGARRAVEXEditShow.AllowUserToAddRows = false;
            this.dataGridViewGARRAVEXEditShow.AllowUserToDeleteRows = false;
            this.dataGridViewGARRAVEXEditShow.AllowUserToResizeRows = false;
            this.dataGridViewGARRAVEXEditShow.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewGARRAVEXEditShow.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewGARRAVEXEditShow.bIntervalColor = false;
            this.dataGridViewGARRAVEXEditShow.bNeedDisableGray = false;
            this.dataGridViewGARRAVEXEditShow.BorderStyle = BorderStyle.None;
            this.dataGridViewGARRAVEXEditShow.bWhetherWrap = DataGridViewTriState.True;
            this.dataGridViewGARRAVEXEditShow.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            headerCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F);
            headerCellStyle.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            headerCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerCellStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridViewGARRAVEXEditShow.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dataGridViewGARRAVEXEditShow.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewGARRAVEXEditShow.Columns.AddRange(new DataGridViewColumn[] { this.colIndex, this.colCheck, this.colMessageList, this.colMsgID, this.colInformationName, this.colFrameType, this.colFrameFormat, this.colRawValue, this.colValue, this.colStep, this.colCycle, this.colUnit, this.colChangeRatio, this.colChangeOffset, this.colStartBit, this.colBitWidth, this.colMin, this.colMax, this.colSigned, this.colOrder, this.colGroups, this.colReadWrite, this.colCommen, this.colFill });
            this.dataGridViewGARRAVEXEditShow.ContextMenuStrip = this.contextMenuStripGARRAVEXCurr;
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F);
            defaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            defaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            defaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridViewGARRAVEXEditShow.DefaultCellStyle = defaultCellStyle;
            this.dataGridViewGARRAVEXEditShow.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dataGridViewGARRAVEXEditShow.EnableHeadersVisualStyles = false;
            this.dataGridViewGARRAVEXEditShow.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewGARRAVEXEditShow.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewGARRAVEXEditShow.Location = new System.Drawing.Point(0, 42);
            this.dataGridViewGARRAVEXEditShow.Name = "dataGridViewGARRAVEXEditShow";
            this.dataGridViewGARRAVEXEditShow.ReDrawHead = false;
            this.dataGridViewGARRAVEXEditShow.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            rowHeaderCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderCellStyle.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F);
            rowHeaderCellStyle.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            rowHeaderCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            rowHeaderCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            rowHeaderCellStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridViewGARRAVEXEditShow.RowHeadersDefaultCellStyle = rowHeaderCellStyle;
            this.dataGridViewGARRAVEXEditShow.RowHeadersVisible = false;
            this.dataGridViewGARRAVEXEditShow.RowHeadersWidth = 20;
            this.dataGridViewGARRAVEXEditShow.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewGARRAVEXEditShow.RowTemplate.Height = 25;
            this.dataGridViewGARRAVEXEditShow.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewGARRAVEXEditShow.Size = new System.Drawing.Size(1146, 425);
            this.dataGridViewGARRAVEXEditShow.TabIndex = 70;
            this.dataGridViewGARRAVEXEditShow.VirtualMode = true;
            this.dataGridViewGARRAVEXEditShow.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridViewGARRAVEXEditShow_CellDoubleClick);
            this.dataGridViewGARRAVEXEditShow.CellMouseEnter += new DataGridViewCellEventHandler(this.dataGridViewGARRAVEXEditShow_CellMouseEnter);
            this.dataGridViewGARRAVEXEditShow.CellValidating += new DataGridViewCellValidatingEventHandler(this.dataGridViewGARRAVEXEditShow_CellValidating);
            this.dataGridViewGARRAVEXEditShow.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridViewGARRAVEXEditShow_CellValueChanged);
            this.dataGridViewGARRAVEXEditShow.CellValueNeeded += new DataGridViewCellValueEventHandler(this.dataGridViewGARRAVEXEditShow_CellValueNeeded);
            this.dataGridViewGARRAVEXEditShow.CellValuePushed += new DataGridViewCellValueEventHandler(this.dataGridViewGARRAVEXEditShow_CellValuePushed);
            this.dataGridViewGARRAVEXEditShow.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.dataGridViewGARRAVEXEditShow_ColumnHeaderMouseClick);
            this.dataGridViewGARRAVEXEditShow.CurrentCellDirtyStateChanged += new EventHandler(this.dataGridViewGARRAVEXEditShow_CurrentCellDirtyStateChanged);
            this.dataGridViewGARRAVEXEditShow.DataError += new DataGridViewDataErrorEventHandler(this.dataGridViewGARRAVEXEditShow_DataError);
            this.dataGridViewGARRAVEXEditShow.Scroll += new ScrollEventHandler(this.dataGridViewGARRAVEXEditShow_Scroll);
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
            // CanGarravexEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1149, 470);
            this.Controls.Add(this.panelGarravexEdit);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "CanGarravexEdit";
            this.Text = "GARRAVEX";
            this.FormClosing += new FormClosingEventHandler(this.GARRAVEXEdit_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.GARRAVEXEdit_FormClosed);
            this.Load += new EventHandler(this.GARRAVEXEdit_Load);
            this.contextMenuStripGARRAVEXCurr.ResumeLayout(false);
            this.panelGarravexEdit.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGARRAVEXEditShow)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
