/*
 * Edits an SMBUS send list as two linked grids: chips on the left and, on the right, the registers
 * of the chip held in chipEdit. Both grids run in virtual mode, so CellValueNeeded reads each cell
 * from the smbusView chip list or chipEdit's register list, and CellValuePushed writes edits back
 * into them. Insert, delete, paste, move and clear change those lists first and then reset the
 * grid row counts. The constructor fills the lists from an SMBUS, reloading it from its file in
 * the BinData modes and marking the passed object's registers as selected. Content edits call
 * FileChanged, which sets the dirty flag and pushes a starred title to a hosting BinDataWnd. Save
 * and OK commit open cell edits, validate with CheckChip and CheckRegister, and convert the lists
 * into a new SMBUS, with bOnlySelect false for a file and true for OK.
 */
using Common;
using CommonCtrl;
using CommonCtrl.NwCtrlEx;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static Common.SMBUS;
using Resource = Common.Resource;

namespace Steps
{
    public partial class SmbusBinDataEdit : Form
    {
        /// <summary>
        /// Every menu handler reads this flag when it runs, but the grids and the top panel take
        /// their read-only state from it only once, in EnableEditManage at Load, so it must be set
        /// before the form loads.
        /// </summary>
        private bool _enableEdit = true;
        public bool EnableEdit
        {
            get { return _enableEdit; }
            set { _enableEdit = value; }
        }

        /// <summary>
        /// Holds the result that btnOk_Click builds. The SMBUS passed to the constructor is not
        /// stored here; it is only read by Init.
        /// </summary>
        private SMBUS _smbus = new SMBUS();
        public SMBUS Smbus
        {
            get { return _smbus; }
            set { _smbus = value; }
        }

        /// <summary>
        /// True only while the constructor fills the grids, so the value-changed events raised
        /// during that first fill don't mark the content as changed.
        /// </summary>
        private bool _isLoading;
        /// <summary>
        /// Set by FileChanged and cleared only after a successful save, New or Open; CheckSmbusSave
        /// reads it to decide whether to ask before content is dropped.
        /// </summary>
        private bool _isFileChanged;     //文件内容是否修改

        /// <summary>
        /// Row i of the chip grid reads and writes ListChipView[i], so any code that reorders or
        /// resizes that list must then reset the chip grid's row count.
        /// </summary>
        private ViewSMBUS smbusView = new ViewSMBUS();          //SMBUS对应显示的芯片和寄存器列表
        /// <summary>
        /// Row i of the register grid reads and writes chipEdit.ListRegView[i]. It is taken from
        /// ListChipView by click, insert, paste and delete, and replaced by a blank ChipView when
        /// there are no chips, so the register grid then shows no rows.
        /// </summary>
        private ChipView chipEdit = new ChipView();                 //需要显示的芯片对象

        /// <summary>
        /// Internal copy buffer, separate from the system clipboard. It holds clones of the copied
        /// chips and stays filled across chip changes until the next copy replaces it.
        /// </summary>
        private List<ChipView> listCopyChip = new List<ChipView>();//复制芯片数组
        /// <summary>
        /// Register copy buffer, filled with clones by MenuItemCopy_Click. Because it is not tied
        /// to a chip, registers copied from one chip can be pasted into another.
        /// </summary>
        private List<RegisterView> listCopyRegister = new List<RegisterView>(); //寄存器复制

        /// <summary>
        /// Decides whether Init reloads the SMBUS from its file and whether the select column is
        /// shown; the constructor sets it before either of those runs.
        /// </summary>
        private BinDataWnd.ShowMode _smbusShowMode;       //总线显示方式
        /// <summary>
        /// An empty path means no file yet, so OnSmbusSave asks for a name; the path is also shown
        /// in the title by RefreshTitle.
        /// </summary>
        private string _Path = string.Empty;                       //当前路径

        public BinDataWnd.ShowMode smbusShowMode
        {
            get { return _smbusShowMode; }
            set { _smbusShowMode = value; }
        }

        /// <summary>
        /// _isLoading goes up first so the fills below don't count as edits. The combo items are
        /// filled before Init so combo cells can show the loaded values, and the show mode is set
        /// before VisibleManage and Init, which both read it. The adjacent interval always comes
        /// from the passed object, even when the grids are later filled from the file in the
        /// BinData modes.
        /// </summary>
        public SmbusBinDataEdit(SMBUS smbusEdit, BinDataWnd.ShowMode Showmode)
        {
            _isLoading = true;
            InitializeComponent();
            InitComboBoxColumn();     //在调整语言之前调用

            smbusShowMode = Showmode;
            txtAdjacentInterval.Text = smbusEdit.AdjacentInterval.ToString();
            RefreshLanguage();
            VisibleManage();
            Init(smbusEdit);

            _isLoading = false;
        }

        /// <summary>
        /// Read-only state is applied here rather than in the constructor, so an EnableEdit value
        /// set after construction but before loading still takes effect; the title is also pushed
        /// from here, because the constructor does not call RefreshTitle.
        /// </summary>
        private void SmbusBinDataEdit_Load(object sender, EventArgs e)
        {
            EnableEditManage();
            RefreshTitle();
        }
        
        /// <summary>
        /// 语言调整
        /// </summary>
        private void RefreshLanguage()
        {
            //SendSmbusBin
            this.Text = Resource.Resource.SendSmbusBin;

            //Index
            colChipIndex.HeaderText = Resource.Resource.index;

            //ChipName
            colChipName.HeaderText = Resource.Resource.ChipName;

            //ChipAddress
            colChipAddress.HeaderText = string.Format("{0}(Hex)", Resource.Resource.ChipAddress);

            //AddressLength
            colAddressLength.HeaderText = Resource.Resource.AddressLength;

            //CommFrequency
            colCommFrequency.HeaderText = Resource.Resource.CommFrequency;
            
            //Index
            colIndex.HeaderText = Resource.Resource.index;

            //Select
            colSelect.HeaderText = Resource.Resource.select;

            //RegisterName
            colRegName.HeaderText = Resource.Resource.RegisterName;

            //RegisterAddress
            colRegAddress.HeaderText = string.Format("{0}(Hex)", Resource.Resource.RegisterAdrress);

            //RegAddressLength
            colRegAddressLength.HeaderText = Resource.Resource.RegAddressLength;

            //WriteMethod
            colWriteType.HeaderText = Resource.Resource.WriteMethod;

            //NumberOfWrites
            colWriteNum.HeaderText = Resource.Resource.NumberOfWrites;

            //WriteContent
            colWriteContent.HeaderText = Resource.Resource.WriteContent;

            //Interval
            colInterval.HeaderText = Resource.Resource.Interval+"(ms)";

            //Chip右键菜单

            //delete
            ChipMenuItemDelete.Text = Resource.Resource.delete;
            //copy
            ChipMenuItemCopy.Text = Resource.Resource.copy;
            //paste
            ChipMenuItemPaste.Text = Resource.Resource.paste;
            //Clear
            ChipMenuItemClear.Text = Resource.Resource.Clear;
            //InsertUp
            ChipMenuItemInsertUp.Text = Resource.Resource.InsertUp;
            //InsertDown
            ChipMenuItemInsertDown.Text = Resource.Resource.InsertDown;
            //PasteNextLine
            ChipMenuItemNextLine.Text = Resource.Resource.PasteNextLine;

            //Register右键菜单
            //delete
            MenuItemDelete.Text = Resource.Resource.delete;

            //select
            MenuItemSelect.Text = Resource.Resource.select;

            //cancel
            MenuItemCancel.Text = Resource.Resource.cancel;

            //copy
            MenuItemCopy.Text = Resource.Resource.copy;

            //paste
            MenuItemPaste.Text = Resource.Resource.paste;

            //MoveUp
            MenuItemMoveUp.Text = Resource.Resource.MoveUp;

            //MoveDown
            MenuItemMoveDown.Text = Resource.Resource.MoveDown;

            //Clear
            MenuItemClear.Text = Resource.Resource.Clear;

            //InsertUp
            MenuItemInsertUp.Text = Resource.Resource.InsertUp;

            //InsertDown
            MenuItemInsertDown.Text = Resource.Resource.InsertDown;

            //PasteNextLine
            MenuItemNextLine.Text = Resource.Resource.PasteNextLine;

            //SelectAll
            MenuItemSelectAll.Text = Resource.Resource.selectAll;

            //InverseSelection
            MenuItemInvertSelect.Text = Resource.Resource.InverseSelection;

        }

        /// <summary>
        /// 引用时主界面的初始化
        /// </summary>
        /// <param name="smbus"></param>
        private void Init(SMBUS smbus)
        {
            // Any failure while loading is only logged, which leaves the grids empty or partly
            // filled instead of stopping the form from opening.
            try
            {
                SMBUS smbusTemp = null;
                // In the two BinData modes the grids show the full list stored in the file, and
                // the passed object is used afterwards only to decide which registers start
                // selected.
                if (smbusShowMode == BinDataWnd.ShowMode.BinData || smbusShowMode == BinDataWnd.ShowMode.CtrlBinData)
                {
                    // When the file is missing, the passed object itself fills the grids, so the
                    // selection pass below then matches every chip and register against their own
                    // entries.
                    if (File.Exists(smbus.Path))
                    {
                        // The path is taken from the loaded object, so the title shows whatever
                        // path that object carries.
                        smbusTemp = XmlSMBUS.LoadFile(smbus.Path);
                        if (smbusTemp != null)
                        {
                            _Path = smbusTemp.Path;
                        }
                        else
                        {
                            // A file that exists but does not load gives an empty list instead of
                            // the passed object, and its path becomes that of a new SMBUS.
                            smbusTemp = new SMBUS();
                            _Path = smbusTemp.Path;
                        }
                    }
                    else
                    {
                        smbusTemp = smbus;
                        _Path = smbusTemp.Path;
                    }    
                    
                }
                else
                {
                    // In the redisplay modes the passed object is shown as it stands, with no file
                    // access.
                    smbusTemp = smbus;
                    _Path = smbusTemp.Path;
                }

                // The chip and register lists must exist before InitSelectSmbus runs, because it
                // looks its chips and registers up in smbusView.
                InitDataGridView(smbusTemp);

                if (smbusShowMode == BinDataWnd.ShowMode.BinData || smbusShowMode == BinDataWnd.ShowMode.CtrlBinData)
                {
                    // The original argument is passed here, not smbusTemp, so the registers listed
                    // in the caller's object become the selected ones.
                    InitSelectSmbus(smbus);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 初始化下拉框备选项
        /// </summary>
        private void InitComboBoxColumn()
        {
            // Listed from fastest to slowest; each is added as text, so a chip's frequency cell
            // must hold the same string to match an item.
            uint[] frequencyValue = { 400, 300, 250, 200, 150, 100, 90, 80, 70, 60, 50, 40, 30, 20, 10, 7, 5, 3, 2, 1 };

            colCommFrequency.Items.Clear();
            foreach (uint value in frequencyValue)
            {
                colCommFrequency.Items.Add(value.ToString());
            }

            // Clearing first keeps the items from being added twice if this method is ever run
            // again; the order gives MultipleWrite the first item and CyclicWrite the second.
            colWriteType.Items.Clear();
            colWriteType.Items.Add(Resource.Resource.MultipleWrite);
            colWriteType.Items.Add(Resource.Resource.CyclicWrite);
        }

        /// <summary>
        ///  逻辑数据初始化显示
        /// </summary>
        /// <param name="smbus">总线对象</param>
        public void InitDataGridView(SMBUS smbus)
        {
            try
            {
                // Replaces the whole chip list, so every earlier ChipView, including the one
                // chipEdit held, drops out of the grid.
                smbusView.ListChipView = smbusView.GetListChipView(smbus);

                // Resetting the row count makes the chip grid ask for every cell again from the
                // new list.
                RefreshDataGridView(dataGridViewChip, smbusView.ListChipView.Count);

                // A blank ChipView stands in when the list is empty, so the register grid shows
                // zero rows instead of the previous chip's registers.
                chipEdit = new ChipView();
                if (smbusView.ListChipView.Count > 0)
                {
                    int nRow = 0;
                    // After the row reset the current cell may be gone; then the first chip is
                    // shown. Example: three chips loaded with the current cell on row 2 give
                    // chipEdit = ListChipView[2].
                    if (dataGridViewChip.CurrentCell != null)
                    {
                        nRow = dataGridViewChip.CurrentCell.RowIndex;
                    }

                    // Guards the case where the current row lies beyond a shorter new list;
                    // chipEdit then stays blank.
                    if (smbusView.ListChipView.Count > nRow)
                    {
                        chipEdit = smbusView.ListChipView[nRow];
                    }
                }

                // Resizes the register grid to the chosen chip's register count.
                RefreshChip();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 二进制设备重新展示总线数据
        /// </summary>
        /// <param name="SmbusTemp">过滤和排序后的总线</param>
        private void InitSelectSmbus(SMBUS SmbusTemp)
        {
            try
            {
                // Each chip of the caller's object is looked up in the view by ChipView.Equals;
                // chips that match nothing are skipped.
                foreach (Chip chipItem in SmbusTemp.listChip)
                {
                    //从视图中查找芯片
                    int ChipIndex = smbusView.ListChipView.FindIndex(x => x.Equals(chipItem));
                    // Registers of a chip that is not in the view are never looked at, so they
                    // stay unselected.
                    if (ChipIndex != -1)
                    {
                        //找到视图芯片对象
                        ChipView chipView = smbusView.ListChipView[ChipIndex];

                        // Registers are matched inside the found chip only, so a register with the
                        // same data under another chip is not marked.
                        foreach (Register reg in chipItem.listReg)
                        {
                            //从视图芯片对象中查找寄存器
                            int RegisterIndex = chipView.ListRegView.FindIndex(p => p.Equals(reg));
                            if (RegisterIndex != -1)
                            {
                                // Only sets Select to true and never clears it, so registers
                                // absent from the caller's object keep whatever Select value the
                                // view gave them.
                                chipView.ListRegView[RegisterIndex].Select = true;
                            }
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
        /// In the two redisplay modes there is nothing to choose, so the select column is hidden;
        /// in the other modes it keeps its designer visibility.
        /// </summary>
        private void VisibleManage()
        {
            if (smbusShowMode == BinDataWnd.ShowMode.Redisplay || smbusShowMode == BinDataWnd.ShowMode.CtrlRedisplay)
            {
                colSelect.Visible = false;
            }
        }

        /// <summary>
        ///  是否可编辑
        /// </summary>
        private void EnableEditManage()
        {
            // Nothing is done when editing is allowed, so this cannot turn a read-only state back
            // off.
            if (!_enableEdit)
            {
                dataGridViewChip.ReadOnly = true;
                dataGridViewRegister.ReadOnly = true;

                // The top panel holds the adjacent interval box, which is otherwise still editable
                // when the grids are read-only.
                Rs485Edit.EnableControl(panelTop);
            }
        }

        /// <summary>
        /// Subscribed to FormClosing in InitializeComponent, but public, so a host form can also
        /// call it with its own closing arguments.
        /// </summary>
        public void SmbusBinDataEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The form stays open when the user wanted to save and the save did not complete.
            if (!CheckSmbusSave())
            {
                e.Cancel = true;
            }
        }

        #region 芯片数据组

        #region dataGridView事件

        /// <summary>
        /// Of the chip grid's events only this one switches chipEdit, so moving the current cell
        /// with the keyboard does not change which registers are shown.
        /// </summary>
        private void dataGridViewChip_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks give row or column -1, and a click outside the list bounds is
                // ignored, leaving chipEdit unchanged.
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= smbusView.ListChipView.Count)
                {
                    return;
                }

                // The register grid is reset even when the same chip is clicked again, which
                // re-reads its cells.
                chipEdit = smbusView.ListChipView[e.RowIndex];

                RefreshChip();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Virtual-mode source for chip cells: ViewSMBUS.BinChipCol maps a grid column index to a
        /// ColType, so its order must follow the designer's column order.
        /// </summary>
        private void dataGridViewChip_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Columns past the end of BinChipCol get no value and show empty.
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= smbusView.ListChipView.Count || e.ColumnIndex >= ViewSMBUS.BinChipCol.Length)
                {
                    return;
                }

                ChipView chipItem = smbusView.ListChipView[e.RowIndex];
                ViewSMBUS.ColType ColType = ViewSMBUS.BinChipCol[e.ColumnIndex];

                if (ColType == ViewSMBUS.ColType.HChipIndex)
                {
                    // The index is computed from the row, not stored, so numbering follows the
                    // list after inserts and deletes; row 0 shows "1".
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else
                {
                    e.Value = ViewSMBUS.GetValue(ColType, chipItem);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Virtual-mode sink: a committed chip cell is written into the ChipView through the same
        /// column-to-ColType map used for reading.
        /// </summary>
        private void dataGridViewChip_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= smbusView.ListChipView.Count || e.ColumnIndex >= ViewSMBUS.BinChipCol.Length)
                {
                    return;
                }

                ChipView chipItem = smbusView.ListChipView[e.RowIndex];
                ViewSMBUS.ColType ColType = ViewSMBUS.BinChipCol[e.ColumnIndex];
                chipItem.SetValue(ColType, e.Value);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewChip_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Once the content is already marked changed, later edits skip FileChanged, so the
                // title is rebuilt only on the first edit.
                if (!_isLoading && !_isFileChanged)
                {
                    // The index column is computed, so a change there is not a content change.
                    if (e.ColumnIndex != colChipIndex.Index)
                    {
                        FileChanged();
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Handling this event, even with an empty body, stops the DataGridView from showing its
        /// default error dialog for conversion or combo value errors.
        /// </summary>
        private void dataGridViewChip_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Register cells are read from chipEdit, so this grid always shows the chip chosen last by
        /// click, insert, paste or delete.
        /// </summary>
        private void dataGridViewRegister_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= chipEdit.ListRegView.Count || e.ColumnIndex >= ViewSMBUS.BinRegisterCol.Length)
                {
                    return;
                }

                RegisterView regItem = chipEdit.ListRegView[e.RowIndex];
                ViewSMBUS.ColType ColType = ViewSMBUS.BinRegisterCol[e.ColumnIndex];

                switch (ColType)
                {
                    case ViewSMBUS.ColType.HRegIndex:
                        {
                            // Like the chip grid, the register number is the row plus one and
                            // never stored.
                            e.Value = (e.RowIndex + 1).ToString();
                            break;
                        }
                    case ViewSMBUS.ColType.HSelect:
                        {
                            // The select column is a check box, so it gets the bool Select flag
                            // instead of a text value.
                            OnCheck(regItem, e);
                            break;
                        }
                    // Every other column is converted by ViewSMBUS.GetValue through the
                    // BinRegisterCol map, which must follow the register grid's column order.
                    default:
                        {
                            e.Value = ViewSMBUS.GetValue(ColType, regItem);
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void OnCheck(RegisterView regViewInfo, DataGridViewCellValueEventArgs e)
        {
            e.Value = regViewInfo.Select;
        }

        /// <summary>
        /// Committed register cells go back into chipEdit's list; a check box push is routed to
        /// SetSelect, others to RegisterView.SetValue.
        /// </summary>
        private void dataGridViewRegister_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= chipEdit.ListRegView.Count || e.ColumnIndex >= ViewSMBUS.BinRegisterCol.Length)
                {
                    return;
                }

                RegisterView regItem = chipEdit.ListRegView[e.RowIndex];
                ViewSMBUS.ColType ColType = ViewSMBUS.BinRegisterCol[e.ColumnIndex];

                if (ColType == ViewSMBUS.ColType.HSelect)
                {
                    SetSelect(e, regItem);
                }
                else
                {
                    regItem.SetValue(ColType, e.Value);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void SetSelect(DataGridViewCellValueEventArgs e, RegisterView regItem)
        {
            // The check box cell pushes a bool; a null value would make this cast throw, which the
            // caller's catch only logs.
            regItem.Select = (bool)e.Value;
        }

        private void dataGridViewRegister_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Holds the editing text box only while a write-content cell is being edited, so
        /// CellEndEdit can detach the handler added to it.
        /// </summary>
        private LimitTextBox txtBoxCellData;
        private void dataGridViewRegister_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                DataGridViewCell dataGridViewCell = dataGridViewRegister.CurrentCell;
                DataGridViewRow row = dataGridViewRegister.Rows[dataGridViewCell.RowIndex];
                //是文本框
                if ((dataGridViewRegister.CurrentCell is DataGridViewTextBoxCell) && dataGridViewCell.ColumnIndex == colWriteContent.Index)
                {
                    //获取当前文本框
                    txtBoxCellData = (LimitTextBox)e.Control;
                    // The grid reuses its editing control between cells, so this handler is
                    // attached only for the write-content column and removed again in CellEndEdit;
                    // without that it would keep reformatting text typed into other columns.
                    txtBoxCellData.TextChanged += new EventHandler(txtData_TextChanged);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Runs when the register grid as a whole loses focus, not per cell, and checks every
        /// register of the shown chip.
        /// </summary>
        private void dataGridViewRegister_Validating(Object sender, CancelEventArgs e)
        {
            try
            {
                string sErr = CheckRegister(chipEdit);
                if (!string.IsNullOrWhiteSpace(sErr))
                {
                    MessageBox.Show(sErr);
                    // Cancelling keeps focus in the grid until the first reported register problem
                    // is fixed.
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewRegister_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (txtBoxCellData != null)
                {
                    // Removing a new delegate works because delegates compare equal by target and
                    // method, so this detaches the one added in EditingControlShowing.
                    txtBoxCellData.TextChanged -= new EventHandler(txtData_TextChanged);
                    txtBoxCellData = null;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Header-row and header-column changes are ignored before any state is read.
        /// </summary>
        private void dataGridViewRegister_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            if (!_isLoading)
            {
                bool isFile = _isFileChanged;

                // Ticking a select box and the computed index column don't change file content, so
                // neither marks the file as changed; any other column does on the first change
                // only.
                if (e.ColumnIndex != colSelect.Index && !isFile && e.ColumnIndex != colIndex.Index)
                {
                    FileChanged();
                }
            }
        }

        /// <summary>
        /// 单元格进入事件
        /// </summary>
        private void dataGridViewRegister_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Read-only state of the write-count cell is set each time that cell is entered,
                // so it follows the row's current write type.
                if (e.ColumnIndex == colWriteNum.Index) //列序数值
                {
                    if (e.RowIndex >= chipEdit.ListRegView.Count)
                    {
                        return;
                    }

                    RegisterView regItem = chipEdit.ListRegView[e.RowIndex];

                    bool bReadOnly = false;
                    //循环写中，写入次数不可编辑
                    if (regItem.WriteInfo.WriteType == 1)
                    {
                        // A write type of 1 locks the count cell; any other value leaves it
                        // editable.
                        bReadOnly = true;
                    }

                    //设置此单元格的可读写性
                    dataGridViewRegister.Rows[e.RowIndex].Cells[colWriteNum.Index].ReadOnly = bReadOnly;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #endregion

        #region MenuStripChip

        private void MenuStripChip_Opening(object sender, CancelEventArgs e)
        {
            // MsgSigEdit.MenuStripIsCancel decides, together with the edit flag, whether the chip
            // menu may open at all.
            if (MsgSigEdit.MenuStripIsCancel(sender, _enableEdit))
            {
                e.Cancel = true;
                return;
            }

            // Paste items stay disabled until something has been copied; after that,
            // Rs485Edit.GetPasteEnabled decides from the grid's state.
            if (listCopyChip == null || listCopyChip.Count <= 0)
            {
                ChipMenuItemPaste.Enabled = false;
                ChipMenuItemNextLine.Enabled = false;
            }
            else
            {
                ChipMenuItemPaste.Enabled = Rs485Edit.GetPasteEnabled(dataGridViewChip);
                // Paste at the next line is offered exactly when plain paste is.
                ChipMenuItemNextLine.Enabled = ChipMenuItemPaste.Enabled;
            }
        }

        /// <summary>
        /// Inserts a blank chip at the current row, pushing that row and all below it down by one;
        /// with no current cell it inserts at row 0.
        /// </summary>
        private void ChipMenuItemInsertUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }

                int nRow = 0;
                if (dataGridViewChip != null && dataGridViewChip.CurrentCell != null)
                {
                    nRow = dataGridViewChip.CurrentCell.RowIndex;
                }

                // The current row is never past the end, so this holds for any valid row; Insert
                // at index Count would append.
                if (smbusView.ListChipView.Count >= nRow)
                {
                    smbusView.ListChipView.Insert(nRow, new ChipView());
                    // The new blank chip becomes the one shown, so the register grid empties.
                    chipEdit = smbusView.ListChipView[nRow];

                    RefreshDataGridView(dataGridViewChip, smbusView.ListChipView.Count);

                    RefreshChip();

                    // Moving the current cell to the new row keeps the grid's selection on the
                    // chip now shown in the register grid.
                    dataGridViewChip.CurrentCell = dataGridViewChip.Rows[nRow].Cells[0];
                    FileChanged();
                }
                
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Inserts a blank chip below the current row. Example: three chips with row 1 current
        /// insert at 2; with row 2 current the new chip is appended at 3.
        /// </summary>
        private void ChipMenuItemInsertDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }

                int nRow = 0;
                // With chips present but no current cell, nRow stays 0 and becomes 1 below, so the
                // new chip goes after the first one.
                if (dataGridViewChip != null && dataGridViewChip.CurrentCell != null)
                {
                    nRow = dataGridViewChip.CurrentCell.RowIndex;
                }

                // An empty list gets the chip at 0 because index 1 would be past its end.
                if (smbusView.ListChipView.Count == 0)
                {
                    nRow = 0;
                }
                else
                {
                    nRow += 1;
                }

                smbusView.ListChipView.Insert(nRow, new ChipView());
                FileChanged();
                chipEdit = smbusView.ListChipView[nRow];

                RefreshDataGridView(dataGridViewChip, smbusView.ListChipView.Count);

                RefreshChip();

                dataGridViewChip.CurrentCell = dataGridViewChip.Rows[nRow].Cells[0];
               
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Removes the selected chips after the user confirms with Yes; any other answer leaves the
        /// list untouched.
        /// </summary>
        private void ChipMenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }

                //询问提示
                if (MessageBox.Show(Resource.Resource.makeSureDelete, Resource.Resource.ask,
                       MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                      != DialogResult.Yes)
                {
                    return;
                }

                // The grid is taken from the menu item that raised the event, with the chip grid
                // as fallback when none is found.
                DataGridView dataGridView = Rs485Edit.GetDataGridView(sender);
                if (dataGridView == null)
                {
                    dataGridView = dataGridViewChip;
                }

                // The false argument to NetCommWnd.GetSelectRow sets the order and form of the
                // selected rows used for removal.
                Dictionary<int, DataGridViewRow> dictItems = NetCommWnd.GetSelectRow(dataGridView, false);
                foreach (KeyValuePair<int, DataGridViewRow> entry in dictItems)
                {
                    // Each index is removed from the chip list and from the grid rows in the same
                    // step, so both shrink together.
                    smbusView.ListChipView.RemoveAt(entry.Key);
                    dataGridView.Rows.RemoveAt(entry.Key);
                }
                FileChanged();

                int nRow = 0;
                if (dataGridView != null && dataGridView.CurrentCell != null)
                {
                    nRow = dataGridView.CurrentCell.RowIndex;
                }

                // The chip at the grid's current row after removal becomes the one shown.
                if (smbusView.ListChipView.Count > nRow)
                {
                    chipEdit = smbusView.ListChipView[nRow];
                }

                // With no chips left, a blank ChipView stops the register grid from showing a
                // removed chip's registers.
                if (smbusView.ListChipView.Count == 0)
                {
                    chipEdit = new ChipView();
                }

                // A full row reset follows the per-row removals so every remaining row is asked
                // for its value again and renumbered.
                RefreshDataGridView(dataGridViewChip, smbusView.ListChipView.Count);

                RefreshChip();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void ChipMenuItemCopy_Click(object sender, EventArgs e)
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
                    dataGridView = dataGridViewChip;
                }

                // An empty selection returns before the buffer is cleared, so the previous copy
                // stays available.
                List<int> listRow = NetCommWnd.GetSelectRow(dataGridView, true).Keys.ToList();
                if (listRow.Count <= 0)
                {
                    return;
                }

                listCopyChip.Clear();
                foreach (int nRow in listRow)
                {
                    // Cloning takes a snapshot, so later edits to the copied chips do not change
                    // what is pasted.
                    ChipView chipViewInfo = smbusView.ListChipView[nRow].Clone();
                    listCopyChip.Add(chipViewInfo);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void ChipMenuItemPaste_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }

                DataGridView dataGridView = Rs485Edit.GetDataGridView(sender);
                // Paste overwrites from the first selected row onward.
                ChipPaste(dataGridView, true);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void ChipMenuItemNextLine_Click(object sender, EventArgs e)
        {
            if (!_enableEdit)
            {
                return;
            }

            // The Next Line item always works on the chip grid, while plain paste uses the grid
            // found from the menu item.
            ChipPaste(dataGridViewChip, false);
        }

        /// <summary>
        /// 芯片粘贴，区分在当前还是下一行开始
        /// </summary>
        public void ChipPaste(DataGridView dataGridView, bool bCurrent = true)
        {
            try
            {
                // Nothing happens without a selected row or with an empty copy buffer.
                List<int> listRow = NetCommWnd.GetSelectRow(dataGridView, true).Keys.ToList();
                if (listRow.Count <= 0 || listCopyChip == null || listCopyChip.Count <= 0)
                {
                    return;
                }

                // Start row: the first selected row, or one past the last selected row for a paste
                // at the next line. That start is at most the current row count, so the appends
                // below never leave gaps.
                int nRowFirst = listRow.First();
                if (!bCurrent)
                {
                    nRowFirst = listRow.Last() + 1;
                }

                //复制的数值数组长度
                int nLenth = listCopyChip.Count;
                //能复制的最大行数，最大的行下标
                int nMaxRow = nRowFirst + nLenth - 1;

                for (int nRow = nRowFirst, nIndex = 0; nRow <= nMaxRow; nRow++, nIndex++)
                {
                    if (smbusView.ListChipView.Count > nRow)
                    {
                        // Each paste stores fresh clones, so pasting the same buffer twice gives
                        // independent chips.
                        smbusView.ListChipView[nRow] = listCopyChip[nIndex].Clone();
                    }
                    else
                    {
                        smbusView.ListChipView.Add(listCopyChip[nIndex].Clone());
                    }
                }

                // The last pasted chip becomes the one shown in the register grid.
                chipEdit = smbusView.ListChipView[nMaxRow];
                FileChanged();

                RefreshDataGridView(dataGridViewChip, smbusView.ListChipView.Count);
            
                RefreshChip();

                // The current cell goes to the last pasted row and all pasted rows are selected,
                // so a following copy takes exactly the pasted block.
                dataGridView.CurrentCell = dataGridView.Rows[nMaxRow].Cells[0];
                for (int nRow = nRowFirst; nRow <= nMaxRow; nRow++)
                {
                    dataGridView.Rows[nRow].Selected = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Removes every chip at once with no confirmation; chipEdit becomes blank so the register
        /// grid empties too.
        /// </summary>
        private void ChipMenuItemClear_Click(object sender, EventArgs e)
        {
            try
            {
                smbusView.ListChipView.Clear();
                FileChanged();
                chipEdit = new ChipView();

                RefreshDataGridView(dataGridViewChip, smbusView.ListChipView.Count);
                RefreshChip();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #endregion

        #endregion

        #region 寄存器数据组

        #region MenuStripRegister

        private void MenuStripRegister_Opening(object sender, CancelEventArgs e)
        {
            // The register menu does not open while there are no chips, because every register
            // action works on chipEdit.
            if (dataGridViewChip.RowCount == 0 || MsgSigEdit.MenuStripIsCancel(sender, _enableEdit))
            {
                e.Cancel = true;
                return;
            }

            if (listCopyRegister == null || listCopyRegister.Count <= 0)
            {
                MenuItemPaste.Enabled = false;
                MenuItemNextLine.Enabled = false;

            }
            else
            {
                MenuItemPaste.Enabled = Rs485Edit.GetPasteEnabled(dataGridViewRegister);
                MenuItemNextLine.Enabled = MenuItemPaste.Enabled;
            }

            // Move items are enabled only for a contiguous selection that has room to move in that
            // direction; GetMoveEnabled checks this.
            MenuItemMoveUp.Enabled = GetMoveUpEnable(dataGridViewRegister);

            MenuItemMoveDown.Enabled = GetMoveDownEnable(dataGridViewRegister);
        }

        /// <summary>
        /// Adds a blank register to the shown chip at the current row, moving that row and those
        /// below it down; only the register grid is reset.
        /// </summary>
        private void MenuItemInsertUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }

                int nRow = 0;
                if (dataGridViewRegister != null && dataGridViewRegister.CurrentCell != null)
                {
                    nRow = dataGridViewRegister.CurrentCell.RowIndex;
                }

                if (chipEdit.ListRegView.Count >= nRow)
                {

                    // New registers start with multiple write as their write type.
                    RegisterView regItem = new RegisterView(true, RwType.SMBUSRWTypeMultipleWrite);

                    chipEdit.ListRegView.Insert(nRow, regItem);
                    RefreshDataGridView(dataGridViewRegister, chipEdit.ListRegView.Count);

                    // The current cell moves onto the new register so it can be filled in at once.
                    dataGridViewRegister.CurrentCell = dataGridViewRegister.Rows[nRow].Cells[0];
                    FileChanged();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Adds a blank register below the current row, or at 0 when the chip has none; same
        /// placement rule as the chip insert below.
        /// </summary>
        private void MenuItemInsertDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }

                int nRow = 0;
                if (dataGridViewRegister != null && dataGridViewRegister.CurrentCell != null)
                {
                    nRow = dataGridViewRegister.CurrentCell.RowIndex;
                }

                // With registers present but no current cell, nRow becomes 1 and the register goes
                // after the first one.
                if (chipEdit.ListRegView.Count == 0)
                {
                    nRow = 0;
                }
                else
                {
                    nRow += 1;
                }
                RegisterView regItem = new RegisterView(true, RwType.SMBUSRWTypeMultipleWrite);

                chipEdit.ListRegView.Insert(nRow, regItem);
                RefreshDataGridView(dataGridViewRegister, chipEdit.ListRegView.Count);

                dataGridViewRegister.CurrentCell = dataGridViewRegister.Rows[nRow].Cells[0];
                FileChanged();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Removes the selected registers of the shown chip after a Yes answer.
        /// </summary>
        private void MenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }

                //询问提示
                if (MessageBox.Show(Resource.Resource.makeSureDelete, Resource.Resource.ask,
                       MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                      != DialogResult.Yes)
                {
                    return;
                }

                DataGridView dataGridView = Rs485Edit.GetDataGridView(sender);
                if (dataGridView == null)
                {
                    dataGridView = dataGridViewRegister;
                }

                Dictionary<int, DataGridViewRow> dictItems = NetCommWnd.GetSelectRow(dataGridView, false);
                foreach (KeyValuePair<int, DataGridViewRow> entry in dictItems)
                {
                    // Each index is removed from chipEdit's list and from the grid rows together;
                    // as the grid rows already shrink here, no row-count reset follows.
                    chipEdit.ListRegView.RemoveAt(entry.Key);
                    dataGridView.Rows.RemoveAt(entry.Key);
                }
                FileChanged();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Ticks the select box of every highlighted row; without a grid found from the menu item
        /// it does nothing.
        /// </summary>
        private void MenuItemSelect_Click(object sender, EventArgs e)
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
                    return;
                }

                Dictionary<int, DataGridViewRow> dictItems = NetCommWnd.GetSelectRow(dataGridView, true);
                foreach (KeyValuePair<int, DataGridViewRow> entry in dictItems)
                {
                    // Grid row keys double as register indexes, because row i shows
                    // chipEdit.ListRegView[i].
                    chipEdit.ListRegView[entry.Key].Select = true;
                }

                // Grid cells edit on enter, so the current check box may be in edit mode with its
                // old value; RefreshEdit reloads it from the data and Invalidate repaints the
                // other rows from the new flags.
                dataGridView.RefreshEdit();
                dataGridView.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Ticks every register of the shown chip, whatever rows are highlighted; btnOpen_Click
        /// also calls it so a freshly opened file starts fully selected.
        /// </summary>
        private void MenuItemSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }

                foreach (RegisterView regItem in chipEdit.ListRegView)
                {
                    regItem.Select = true;
                }

                dataGridViewRegister.RefreshEdit();
                dataGridViewRegister.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Flips each register's flag on its own, so a chip with rows 1 and 3 ticked out of four
        /// ends with rows 2 and 4 ticked.
        /// </summary>
        private void MenuItemInvertSelect_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }

                foreach (RegisterView regItem in chipEdit.ListRegView)
                {
                    regItem.Select = !regItem.Select;
                }

                dataGridViewRegister.RefreshEdit();
                dataGridViewRegister.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Clears the select box of the highlighted rows only; other registers keep their state.
        /// </summary>
        private void MenuItemCancel_Click(object sender, EventArgs e)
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
                    return;
                }

                Dictionary<int, DataGridViewRow> dictItems = NetCommWnd.GetSelectRow(dataGridView, true);
                foreach (KeyValuePair<int, DataGridViewRow> entry in dictItems)
                {
                    chipEdit.ListRegView[entry.Key].Select = false;
                }

                dataGridView.RefreshEdit();
                dataGridView.Invalidate();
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
                    dataGridView = dataGridViewRegister;
                }

                // An empty selection leaves the previous register buffer in place.
                List<int> listRow = NetCommWnd.GetSelectRow(dataGridView, true).Keys.ToList();
                if (listRow.Count <= 0)
                {
                    return;
                }

                listCopyRegister.Clear();
                foreach (int nRow in listRow)
                {
                    // Copies are clones, so edits made after copying don't reach the buffer.
                    RegisterView regItem = chipEdit.ListRegView[nRow].Clone();
                    listCopyRegister.Add(regItem);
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

                // Paste in the register grid always targets dataGridViewRegister and starts at the
                // first selected row.
                RegsterPaste(dataGridViewRegister);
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

            RegsterPaste(dataGridViewRegister, false);
        }

        /// <summary>
        /// 寄存器粘贴，区分在当前还是下一行开始
        /// </summary>
        private void RegsterPaste(DataGridView dataGridView, bool bCurrent = true)
        {
            try
            {
                List<int> listRow = NetCommWnd.GetSelectRow(dataGridView, true).Keys.ToList();
                if (listRow.Count <= 0 || listCopyRegister == null || listCopyRegister.Count <= 0)
                {
                    return;
                }

                int nRowFirst = listRow.First();
                if (!bCurrent)
                {
                    // One past the last selected row; when that is the last row the copied
                    // registers are all appended.
                    nRowFirst = listRow.Last() + 1;
                }

                //复制的数值数组长度
                int nLenth = listCopyRegister.Count;
                //能复制的最大行数，最大的行下标
                int nMaxRow = nRowFirst + nLenth - 1;

                // Example: three registers copied, row 1 selected in a chip with two registers:
                // start 1, last 3; row 1 is overwritten and two registers are appended, giving
                // four.
                for (int nRow = nRowFirst, nIndex = 0; nRow <= nMaxRow; nRow++, nIndex++)
                {
                    if (chipEdit.ListRegView.Count > nRow)
                    {
                        chipEdit.ListRegView[nRow] = listCopyRegister[nIndex].Clone();
                    }
                    else
                    {
                        chipEdit.ListRegView.Add(listCopyRegister[nIndex].Clone());
                    }
                }
                FileChanged();


                RefreshDataGridView(dataGridViewRegister, chipEdit.ListRegView.Count);

                // After the reset the pasted rows are selected and the current cell sits on the
                // last of them.
                dataGridView.CurrentCell = dataGridView.Rows[nMaxRow].Cells[0];
                for (int nRow = nRowFirst; nRow <= nMaxRow; nRow++)
                {
                    dataGridView.Rows[nRow].Selected = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemMoveUp_Click(object sender, EventArgs e)
        {
            RegisterMove(dataGridViewRegister, true);
        }

        private void MenuItemMoveDown_Click(object sender, EventArgs e)
        {
            RegisterMove(dataGridViewRegister, false);
        }

        /// <summary>
        /// Moves a contiguous block of selected registers one row up or down by taking it out of
        /// the list and putting it back one place over.
        /// </summary>
        private void RegisterMove(DataGridView dataGridView, bool bMoveUp)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }

                List<int> listRow = new List<int>();
                // Fills listRow only when the move is allowed; otherwise nothing changes.
                if (!GetMoveEnabled(dataGridView, ref listRow, bMoveUp))
                {
                    return;
                }

                // The current cell moves with the block; without one, the last selected row stands
                // in.
                int nRowIndex = listRow.Last();
                if (dataGridView.CurrentCell != null)
                {
                    nRowIndex = dataGridView.CurrentCell.RowIndex;
                }

                // Example: rows 2 to 4 selected in six registers. GetRange(2, 3) takes the block
                // and RemoveRange leaves three registers [0, 1, 5].
                List<RegisterView> listMoveUp = chipEdit.ListRegView.GetRange(listRow[0], listRow.Count);

                chipEdit.ListRegView.RemoveRange(listRow[0], listRow.Count);

                int nRowFirst = 0;
                int nRowLast = 0;
                if (bMoveUp)
                {
                    // Moving up, the block is reinserted at 1, giving [0, 2, 3, 4, 1, 5], and the
                    // selection becomes rows 1 to 3.
                    nRowFirst = listRow[0] - 1;
                    nRowLast = listRow.Last() - 1;

                    nRowIndex--;
                }
                else
                {
                    // Moving down, the block is reinserted at 3 of the shortened list, giving [0,
                    // 1, 5, 2, 3, 4], and the selection becomes rows 3 to 5.
                    nRowFirst = listRow[0] + 1;
                    nRowLast = listRow.Last() + 1;

                    nRowIndex++;
                }


                chipEdit.ListRegView.InsertRange(nRowFirst, listMoveUp);

                // The row count does not change, so the grid is only repainted instead of reset.
                dataGridView.CurrentCell = dataGridView.Rows[nRowIndex].Cells[0];
                for (int nRow = nRowFirst; nRow <= nRowLast; nRow++)
                {
                    dataGridView.Rows[nRow].Selected = true;
                }

                dataGridView.Invalidate();

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Decides whether the selected register rows can move one step; on success it hands the
        /// row indexes back through listIndex for RegisterMove to use.
        /// </summary>
        public static bool GetMoveEnabled(DataGridView dataGridView, ref List<int> listIndex, bool bMoveUp)
        {
            try
            {
                // No selection means no move.
                List<int> listRow = NetCommWnd.GetSelectRow(dataGridView, true).Keys.ToList();
                if (listRow.Count <= 0)
                {
                    return false;
                }

                //移动应该是都选中了的
                bool bOk = true;
                if (listRow.Count > 1)
                {
                    // A sorted selection is contiguous when first + count - 1 equals last.
                    // Example: rows [2, 3, 4] give 2 + 3 - 1 = 4 and pass; rows [2, 4] give 3 and
                    // fail.
                    bOk = (listRow.First() + listRow.Count - 1 == listRow.Last() ? true : false);
                }

                if (!bOk)
                {
                    return false;
                }

                if (bMoveUp)
                {
                    // A block that already starts at row 0 cannot move up.
                    if (listRow.First() == 0)
                    {
                        return false;
                    }

                }
                else
                {
                    // A block that already ends at the last row cannot move down.
                    if (listRow.Last() == dataGridView.RowCount - 1)
                    {
                        return false;
                    }

                }

                // listIndex is replaced only here, so every refusal leaves the caller's list as it
                // was.
                listIndex = listRow;
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }

            return false;
        }

        /// <summary>
        /// Used by the menu's Opening handler only for the enabled state; the row list it fills is
        /// thrown away.
        /// </summary>
        public static bool GetMoveUpEnable(DataGridView dataGridView)
        {
            List<int> listRow = new List<int>();

            return GetMoveEnabled(dataGridView, ref listRow, true);
        }

        public static bool GetMoveDownEnable(DataGridView dataGridView)
        {
            List<int> listRow = new List<int>();

            return GetMoveEnabled(dataGridView, ref listRow,false );
        }

        /// <summary>
        /// Empties the shown chip's register list only; the chip itself and other chips are kept.
        /// </summary>
        private void MenuItemClear_Click(object sender, EventArgs e)
        {
            try
            {
                chipEdit.ListRegView.Clear();
                FileChanged();
                RefreshDataGridView(dataGridViewRegister, chipEdit.ListRegView.Count);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #endregion

        #endregion

        #region toolStripTop

        /// <summary>
        /// Starts an empty list after the save check. It is public and not subscribed in
        /// InitializeComponent, so it runs only when other code calls it.
        /// </summary>
        public void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                // A false result means the user wanted to save and the save did not complete, so
                // the current content stays.
                if (!CheckSmbusSave())
                {
                    return;
                }

                _Path = string.Empty;
                SMBUS smbus = new SMBUS();

                InitDataGridView(smbus);

                // The flag is cleared after the grids are filled, so the new, empty list starts
                // unchanged.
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
                if (!CheckSmbusSave())
                {
                    return;
                }

                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "*.xml|*.xml";

                // The last folder used for these files is read from BTS.ini and used as the
                // dialog's start folder when it still exists.
                string sPath = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "SmbusBin", "", 1024);
                if (!string.IsNullOrWhiteSpace(sPath) && Directory.Exists(sPath))
                {
                    ofd.InitialDirectory = sPath;
                }

                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    //记忆目录
                    IniFile.WriteDocuments("BTS.ini", "DefaultDir", "SmbusBin", Path.GetDirectoryName(ofd.FileName));

                    SMBUS smbus = XmlSMBUS.LoadFile(ofd.FileName);
                    // A file that loads but is not marked as a bin list is refused the same way as
                    // one that does not load, and the current content stays.
                    if (smbus == null || !smbus.IsBinType)
                    {
                        MessageBox.Show(Resource.Resource.FailedToLoadSmbusBinFile);
                        return;
                    }

                    // The path is updated only after a load that passed, so a refused file leaves
                    // the old path.
                    _Path = ofd.FileName;

                    InitDataGridView(smbus);
                    // Every register of the opened file starts selected, unless editing is
                    // disabled, in which case the select-all handler returns at once.
                    MenuItemSelectAll_Click(sender, e);

                    _isFileChanged = false;

                    RefreshTitle();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Saves to the current path and asks for a file only when there is none.
        /// </summary>
        public void btnSave_Click(object sender, EventArgs e)
        {
            OnSmbusSave(false);
        }

        /// <summary>
        /// Always asks for a file, even when a path is already known.
        /// </summary>
        public void btnSaveAs_Click(object sender, EventArgs e)
        {
            OnSmbusSave(true);
        }



        #endregion

        #region 检查

        /// <summary>
        /// 关闭提醒保存
        /// </summary>
        private bool CheckSmbusSave()
        {
            // Unchanged content needs no question and lets the caller go on.
            if (!_isFileChanged)
            {
                return true;
            }

            //询问提示
            if (MessageBox.Show(Resource.Resource.SmbusBinFileChangedWhetherToSave, Resource.Resource.ask,
                   MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                  != DialogResult.Yes)
            {
                // Answering No drops the changes and lets the caller go on; only Yes leads to a
                // save.
                return true;
            }

            return OnSmbusSave(false);
        }

        private bool OnSmbusSave(bool bSaveAs)
        {
            try
            {
                // A dialog is shown for Save As or when no path is known; cancelling it returns
                // false, which also keeps the form open when closing.
                if (bSaveAs || string.IsNullOrWhiteSpace(_Path))
                {
                    SaveFileDialog sfd = new SaveFileDialog();

                    string sDir = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "SmbusBin", "", 1024);
                    if (!string.IsNullOrWhiteSpace(sDir) && Directory.Exists(sDir))
                    {
                        sfd.InitialDirectory = sDir;
                    }

                    sfd.Filter = "*.xml|*.xml";
                    sfd.Title = Resource.Resource.save;
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        _Path = sfd.FileName;

                        //记忆目录
                        IniFile.WriteDocuments("BTS.ini", "DefaultDir", "SmbusBin", Path.GetDirectoryName(sfd.FileName));

                    }
                    else
                    {
                        return false;
                    }
                }

                // Ending edit mode pushes any half-typed cell into the lists through
                // CellValuePushed before they are converted.
                dataGridViewChip.EndEdit();
                dataGridViewRegister.EndEdit();

                SMBUS smbus = new SMBUS();
                // Validation runs inside CtrolToSmbus; on a reported problem nothing is written
                // and the dirty flag stays set.
                if (!CtrolToSmbus(smbus))
                {
                    return false;
                }

                string sSoftwareVersion = this.ProductVersion.ToString();
                // Fixed text placed in brackets in the version string that SaveFile writes with
                // the list.
                string sPversion = "2021.07.02";

                smbus.Path = _Path;//记录路径
                smbus.IsBinType = true;
                string sVersion = string.Format("BTS Client {0}({1})(R3)", sSoftwareVersion, sPversion);
                // The SMBUS carries the target path in its Path field, which is set just above.
                XmlSMBUS.SaveFile(smbus, sVersion, 1);

                // Only a completed save clears the flag and removes the star from the title.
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
        /// 总线控件数据转换成总线对象
        /// </summary>
        /// <param name="smbus"></param>
        /// <param name="bOnlySelect">true-保存选中的寄存器</param>
        public bool CtrolToSmbus(SMBUS smbus, bool bOnlySelect = false)
        {
            // Turns the grids into the given SMBUS after validation; bOnlySelect is false for
            // saving to a file and true for OK.
            try
            {
                // CheckChip also checks every chip's registers, so one call covers both grids.
                string sErr = CheckChip();
                if (!string.IsNullOrWhiteSpace(sErr))
                {
                    MessageBox.Show(sErr);
                    return false;
                }

                smbusView.ChipViewSetSmbus(smbus, bOnlySelect);
                smbus.Path = _Path;

                uint nAdjInterval = 0;
                // TryParse yields 0 for an empty or unparsable text, so a blank interval box is
                // saved as 0.
                uint.TryParse(txtAdjacentInterval.Text, out nAdjInterval);

                smbus.AdjacentInterval = nAdjInterval;

                // The bin marker is what btnOpen_Click requires when a file is opened later.
                smbus.IsBinType = true;

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        #endregion

        #region 独有产品功能-二进制文件

        /// <summary>
        /// 内容改变
        /// </summary>
        private void FileChanged()
        {
            // Called by content edits; the title is rebuilt on every call, even when the flag was
            // already set.
            _isFileChanged = true;

            RefreshTitle();
        }

        private void RefreshTitle()
        {
            try
            {
                // The title is the send-list name, two spaces and the path, with a trailing star
                // while unsaved. Example: path x.xml with changes gives the name followed by "
                // x.xml*".
                string sTitle = string.Empty;
                if (_isFileChanged)
                {
                    sTitle = string.Format("{0}  {1}*", Resource.Resource.SendSmbusBin, _Path);
                }
                else
                {
                    sTitle = string.Format("{0}  {1}", Resource.Resource.SendSmbusBin, _Path);
                }

                this.Text = sTitle;
                // When this form sits directly in a BinDataWnd, that window's RefreshText event
                // receives the title; with no subscriber the null check skips the call.
                if (this.ParentForm != null)
                {
                    if (this.ParentForm is BinDataWnd)
                    {
                        CommItemEvent args = new CommItemEvent();
                        args.Title = sTitle;
                        (this.ParentForm as BinDataWnd).RefreshText?.Invoke(this, args);
                    }
                }

                // When this form sits in a BinDataEditItem that sits in a BinDataWnd, the title
                // goes one level further up to that window.
                if (this.ParentForm != null)
                {
                    if (this.ParentForm is BinDataEditItem)
                    {
                        BinDataEditItem binEditItem = this.ParentForm as BinDataEditItem;

                        if (binEditItem.ParentForm != null)
                        {
                            if (binEditItem.ParentForm is BinDataWnd)
                            {
                                CommItemEvent args = new CommItemEvent();
                                args.Title = sTitle;
                                (binEditItem.ParentForm as BinDataWnd).RefreshText?.Invoke(this, args);
                            }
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
        /// Resizes the register grid to the shown chip's register count, which also makes it
        /// re-read every cell.
        /// </summary>
        private void RefreshChip()
        {
            RefreshDataGridView(dataGridViewRegister,chipEdit.ListRegView.Count);
        }

        /// <summary>
        /// Setting RowCount to the same value would not refresh a virtual grid, so going through 0
        /// first clears the rows and forces every cell to be asked for again.
        /// </summary>
        public static void RefreshDataGridView(DataGridView dataGridView,int nCount)
        {
            dataGridView.RowCount = 0;
            dataGridView.RowCount = nCount;
        }
        #endregion

        #region txtBoxCellData

        /// <summary>
        /// Reformats the write-content text through DBCMessage.GetHexEmptyHexStr on every change
        /// and puts the caret back in the matching place.
        /// </summary>
        private void txtData_TextChanged(object sender, EventArgs e)
        {
            try
            {
                LimitTextBox txtBox = sender as LimitTextBox;
                if (txtBox == null)
                {
                    return;
                }

                // Only the text left of the caret is formatted on its own, so its new length tells
                // where the caret belongs in the formatted text.
                int nIndex = txtBox.SelectionStart;
                string fontLeftSel = txtBox.Text.Substring(0, nIndex);
                string fontLeftNext = DBCMessage.GetHexEmptyHexStr(fontLeftSel);
                string sRight = txtBox.Text.Substring(nIndex);

                string sNewData = DBCMessage.GetHexEmptyHexStr(txtBox.Text);

                //变化后的光标选择位置
                nIndex = fontLeftNext.Length;

                // When the formatted left part has an even, non-zero length and text follows the
                // caret, the caret is moved 2 further. Example: length 4 with text to the right
                // gives 6; length 3 stays 3.
                if (nIndex > 0 && nIndex % 2 == 0)
                {
                    if (!string.IsNullOrWhiteSpace(sRight))
                    {
                        nIndex += 2;
                    }
                }

                // Assigning a different text raises TextChanged again, so this handler runs a
                // second time on the formatted text.
                txtBox.Text = sNewData;

                // Setting Text moves the caret, so it is set again afterwards.
                txtBox.SelectionStart = nIndex;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #endregion

        #region 使用界面

        /// <summary>
        /// 总线绑定对象返回
        /// </summary>
        public bool btnOk_Click()
        {
            // Builds the result for the host from the selected registers only; false tells the
            // host that validation failed.
            try    
            {
                //解决选中的时候有数据不存起来的问题-单元格没结束编辑
                dataGridViewChip.EndEdit();
                dataGridViewRegister.EndEdit();

                // Smbus is replaced before validation, so after a false result it holds a new
                // object rather than the earlier result.
                Smbus = new SMBUS();
                if (!CtrolToSmbus(Smbus, true))
                {
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }

            return false;
        }
        #endregion

        #region check

        /// <summary>
        /// 检查芯片列表 
        /// </summary>
        /// <returns></returns>
        public string CheckChip()
        {
            // Stops at the first problem and returns its message; an empty string means every chip
            // and register passed.
            string sErr = string.Empty;
            try
            {
                // Rows are reported one-based, so the first chip is row 1 in the messages.
                int nCount = smbusView.ListChipView.Count;
                for (int nRow = 0; nRow < nCount; nRow++)
                {
                    ChipView chipItem = smbusView.ListChipView[nRow];
                    // Name, address and address length must each hold non-blank text.
                    if (string.IsNullOrWhiteSpace(chipItem.Name))
                    {
                        sErr = string.Format(Resource.ResourceN.LineIsEmpty, Resource.Resource.ChipList, nRow + 1, colChipName.HeaderText);
                        return sErr;
                    }

                    if (string.IsNullOrWhiteSpace(chipItem.Add))
                    {
                        sErr = string.Format(Resource.ResourceN.LineIsEmpty, Resource.Resource.ChipList, nRow + 1, colChipAddress.HeaderText);
                        return sErr;
                    }

                    if (string.IsNullOrWhiteSpace(chipItem.AddLen))
                    {
                        sErr = string.Format(Resource.ResourceN.LineIsEmpty, Resource.Resource.ChipList, nRow + 1, colAddressLength.HeaderText);
                        return sErr;
                    }

                    //芯片有重名
                    int index = smbusView.ListChipView.FindIndex(nRow + 1, p => p.Name.Equals(chipItem.Name));
                    // Only chips after this row are searched, so each duplicate pair is reported
                    // once, at its first row. Names are compared with string Equals, so case
                    // differs: "A" and "a" are not duplicates. Example: names A, B, A find the
                    // match at index 2 while checking row 0.
                    if (index != -1)
                    {
                        sErr = string.Format(Resource.ResourceN.DuplicateLinesAnd, Resource.Resource.ChipList, nRow + 1, index, colChipName.HeaderText);
                        return sErr;
                    }

                    // Register problems are reported for this chip before any later chip is
                    // checked.
                    sErr = CheckRegister(chipItem);
                    if (!string.IsNullOrWhiteSpace(sErr))
                    {
                        return sErr;
                    }
                }

                return sErr;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }

            return sErr;
        }

        /// <summary>
        /// 检查寄存器列表 
        /// </summary>
        /// <param name="chipItem"></param>
        public string CheckRegister(ChipView chipItem)
        {
            // Checks one chip's registers in row order and returns the first problem found, or an
            // empty string.
            string sErr = string.Empty;

            try
            {
                int nCount = chipItem.ListRegView.Count;
                for (int nRow = 0; nRow < nCount; nRow++)
                {
                    RegisterView regItem = chipItem.ListRegView[nRow];
                    if (string.IsNullOrWhiteSpace(regItem.Name))
                    {
                        sErr = string.Format(Resource.ResourceN.LineIsEmpty, Resource.Resource.RegisterList, nRow + 1, colRegName.HeaderText);
                        return sErr;
                    }

                    if (string.IsNullOrWhiteSpace(regItem.Add))
                    {
                        sErr = string.Format(Resource.ResourceN.LineIsEmpty, Resource.Resource.RegisterList, nRow + 1, colRegAddress.HeaderText);
                        return sErr;
                    }

                    if (string.IsNullOrWhiteSpace(regItem.AddLen))
                    {
                        sErr = string.Format(Resource.ResourceN.LineIsEmpty, Resource.Resource.RegisterList, nRow + 1, colRegAddressLength.HeaderText);
                        return sErr;
                    }

                    // The interval must be filled in for every register, whatever its write type.
                    if (string.IsNullOrWhiteSpace(regItem.WriteInfo.Interval))
                    {
                        sErr = string.Format(Resource.ResourceN.LineIsEmpty, Resource.Resource.RegisterList, nRow + 1, colInterval.HeaderText);
                        return sErr;
                    }

                    // Compares the text with "0" exactly, so an interval cell holding just 0 is
                    // refused.
                    if (regItem.WriteInfo.Interval.Equals("0"))
                    {
                        sErr = string.Format(Resource.ResourceN.LineIs0, Resource.Resource.RegisterList, nRow + 1, colInterval.HeaderText);
                        return sErr;
                    }

                    //寄存器有重名
                    int index = chipItem.ListRegView.FindIndex(nRow + 1, p => p.Name.Equals(regItem.Name));
                    // Same forward-only, case-sensitive duplicate name search as for chips,
                    // limited to this chip's registers.
                    if (index != -1)
                    {
                        sErr = string.Format(Resource.ResourceN.DuplicateLinesAnd, Resource.Resource.RegisterList, nRow + 1, index, colRegName.HeaderText);
                        return sErr;
                    }
                }

                return sErr;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }

            return sErr;
        }

        #endregion
    }
}
